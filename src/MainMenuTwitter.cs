/*
 * Acts as a touch button that is visible and active from the start, opening an external web page
 * when a touch is released over it. A touch beginning on it plays a click and posts DestroyiAds
 * through the notification centre. A resting touch shows the pressed image.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class MainMenuTwitter : MonoBehaviour
{	
	private bool startClick;
	private int foo = 0;
	private float timerToTell = 1.0f;
	private float timerToPost;
	public Texture2D normal;
	public Texture2D pressed;
	public AudioClip audioClip;
	private float clickvol = 4;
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
		// Set only here, so the button responds to touches for its whole life once Start has run.
		startClick = true;
	}
	
	public virtual void Update ()
	{
		var i = 0;

		// A touch in the Moved phase matches no branch, so sliding a finger onto the button
		// neither presses nor opens it.
		while (i < Input.touchCount) {
			var touch = Input.GetTouch (i);
			
			if (touch.phase == TouchPhase.Began) {
				if (guiTexture.HitTest (touch.position) && (startClick)) {
					guiTexture.texture = normal;
					audioSource.Play ();
					NotificationCenter.DefaultCenter ().PostNotification (this, "DestroyiAds");
				}
			} else
				if (touch.phase == TouchPhase.Stationary) {
					if (guiTexture.HitTest (touch.position) && (startClick)) {
						guiTexture.texture = pressed;
					}
				} else
					if (touch.phase == TouchPhase.Ended) {
						if (guiTexture.HitTest (touch.position) && (startClick)) {
							foo++;
							guiTexture.texture = normal;
							Application.OpenURL ("https://twitter.com/ExampleGameAccount");
						}
					}
			i++;
		}
	}
	

	
	
	public virtual void TexturePosition ()
	{
		// Screen.width / 100 is integer division, so on a 1024x768 screen x = 10 * 20.4 = 204, y =
		// 7 * 4 = 28, width 72 and height about 66.
		var y = Screen.width / 100 * 20.4f;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = Screen.height / 100 * 4.0f;
		inset = guiTexture.pixelInset;
		inset.y = y2;
		guiTexture.pixelInset = inset;
		var y3 = Screen.width / 100 * 7.2f;
		inset = guiTexture.pixelInset;
		inset.width = y3; 
		guiTexture.pixelInset = inset;
		var y4 = Screen.height / 100 * 9.428572f;
		inset = guiTexture.pixelInset;
		inset.height = y4; 
		guiTexture.pixelInset = inset;
	}
	
}
