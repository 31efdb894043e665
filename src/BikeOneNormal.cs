/*
 * Acts as a touch button covering a fixed block of the screen, which it sizes when it starts. A
 * touch beginning on it plays a click, a touch resting on it shows the pressed image, and a touch
 * released over it loads the LevelMenu scene. Every check also needs clicked, which starts true
 * and is never changed here.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class BikeOneNormal : MonoBehaviour
{
	private bool clicked = true;
	private int foo = 0;
	private float timerToTell = 1.0f;
	private float timerToPost;
	public Texture2D normal;
	public Texture2D pressed;
	public AudioClip audioClip;
	private float clickvol = 1;
	private AudioSource audioSource;
	
	public virtual void Start ()
	{
		guiTexture.enabled = true;
		guiTexture.texture = normal;
		
		audioSource = ((AudioSource)(gameObject.AddComponent (typeof(AudioSource))));
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = audioClip;
		audioSource.volume = clickvol;
		TexturePosition ();
	}
	
	public virtual void Update ()
	{
		var i = 0;
		
		// Touches are read fresh each frame, so the button reacts to any finger, and a touch in
		// the Moved phase changes nothing.
		while (i < Input.touchCount) {
			var touch = Input.GetTouch (i);
			
			if (touch.phase == TouchPhase.Began) {
				if (guiTexture.HitTest (touch.position) && (clicked)) {
					guiTexture.texture = normal;
					audioSource.Play ();
				}
			} else
				if (touch.phase == TouchPhase.Stationary) {
					if (guiTexture.HitTest (touch.position) && (clicked)) {
						guiTexture.texture = pressed;
					}
				} else
					if (touch.phase == TouchPhase.Ended) {
						if (guiTexture.HitTest (touch.position) && (clicked)) {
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
		// Screen.width / 100 is integer division, so at 1024x768 this yields x = 20, y = 7 * 9 =
		// 63, width 480 and height 287 pixels.
		var y = Screen.width / 100 * 2;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = Screen.height / 100 * 9;
		inset = guiTexture.pixelInset;
		inset.y = y2;
		guiTexture.pixelInset = inset;
		var y3 = Screen.width / 100 * 48;
		inset = guiTexture.pixelInset;
		inset.width = y3; 
		guiTexture.pixelInset = inset;
		var y4 = Screen.height / 100 * 41;
		inset = guiTexture.pixelInset;
		inset.height = y4; 
		guiTexture.pixelInset = inset;
	}
	
}
