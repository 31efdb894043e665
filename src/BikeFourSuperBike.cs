/*
 * Acts as a touch button that fills a fixed share of the screen and loads the LevelMenu scene when
 * a touch is released over it. A touch that begins on it plays a click, and a touch resting on it
 * shows the pressed image. Every branch also checks clicked, which starts true and is not changed
 * here.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class BikeFourSuperBike : MonoBehaviour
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
		var i= 0;

		// Each frame walks all touches, and a release over the button loads the scene at once. The
		// pressed image therefore shows only while a finger rests without moving.
		while (i< Input.touchCount) {
			var touch= Input.GetTouch (i);
			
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
		// Integer division truncates the screen size to whole hundredths first, so at 1024x768
		// this gives x = 10 * 52 = 520, y = 7 * 59 = 413, width 480 and height 287.
		var y = Screen.width / 100 * 52;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = Screen.height / 100 * 59;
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
