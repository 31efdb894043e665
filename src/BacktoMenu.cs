/*
 * Acts as a touch button that sizes itself from the screen dimensions when it starts. A touch that
 * begins on it plays a click, a touch resting on it shows the pressed image, and a touch released
 * over it loads the LevelMenu scene.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class BacktoMenu : MonoBehaviour
{
	private int foo = 0;
	public Texture2D normal;
	public Texture2D pressed;
	public AudioClip audioClip;
	private float clickvol = 1;
	private AudioSource audioSource;
	
	public virtual void Start ()
	{
		guiTexture.enabled = true;
		guiTexture.texture = normal;
		
		// The click source is added at runtime, so the object needs no AudioSource set up in the
		// scene, and with playOnAwake off it sounds only when a touch begins.
		audioSource = ((AudioSource)(gameObject.AddComponent (typeof(AudioSource))));
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = audioClip;
		audioSource.volume = clickvol;
		TexturePosition ();
	}
	
	public virtual void Update ()
	{
		var i= 0;

		// Every active touch is checked each frame, and a touch in the Moved phase matches no
		// branch, so dragging leaves the image unchanged.
		while (i< Input.touchCount) {
			var touch= Input.GetTouch (i);
			
			if (touch.phase == TouchPhase.Began) {
				if (guiTexture.HitTest (touch.position)) {
					guiTexture.texture = normal;
					audioSource.Play ();
				}
			} else 
				if (touch.phase == TouchPhase.Stationary) {
					if (guiTexture.HitTest (touch.position)) {
						guiTexture.texture = pressed;
					}
				} else
				 if (touch.phase == TouchPhase.Ended) {
					if (guiTexture.HitTest (touch.position)) {
						foo++;
						guiTexture.texture = normal;
						Application.LoadLevel ("LevelMenu");
					}
				}
			i++;
		}
	}
	
	public virtual void TexturePosition ()
	{
		// Screen.width / 100 is integer division, so a 1024 width gives 10 and x becomes 10, while
		// a 768 height gives 7 * -0.9714286, about -6.8.
		var y = Screen.width / 100 * 1;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = Screen.height / 100 * -0.9714286f;
		inset = guiTexture.pixelInset;
		inset.y = y2;
		guiTexture.pixelInset = inset;
		var y3 = Screen.width / 100 * 6;
		inset = guiTexture.pixelInset;
		inset.width = y3; 
		guiTexture.pixelInset = inset;
		var y4 = Screen.height / 100 * 9;
		inset = guiTexture.pixelInset;
		inset.height = y4; 
		guiTexture.pixelInset = inset;
	}
	
}
