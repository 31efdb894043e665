/*
 * Keeps a link button hidden and inert until a FinishedLevel notification arrives, then shows it
 * and accepts touches. A touch that begins on it plays a click and posts DestroyiAds through the
 * notification centre. A touch released over it opens an external web page with
 * Application.OpenURL.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class FacebookMe : MonoBehaviour
{
	private bool startClickNormal;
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
		// Starts hidden, and startClickNormal stays false until FinishedLevel runs, so touches on
		// the invisible area are ignored.
		guiTexture.enabled = false;
		guiTexture.texture = normal;
		
		audioSource = ((AudioSource)(gameObject.AddComponent (typeof(AudioSource))));
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = audioClip;
		audioSource.volume = clickvol;
		TexturePosition ();
		startClickNormal = false;
		// Registers this component under the name FinishedLevel, matching the method below that
		// reveals and enables the button.
		NotificationCenter.DefaultCenter ().AddObserver (this, "FinishedLevel");
	}
	
	public virtual void Update ()
	{
		var i = 0;

		while (i < Input.touchCount) {
			var touch = Input.GetTouch (i);
			
			if (touch.phase == TouchPhase.Began) {
				if (guiTexture.HitTest (touch.position) && (startClickNormal)) {
					guiTexture.texture = normal;
					audioSource.Play ();
					NotificationCenter.DefaultCenter ().PostNotification (this, "DestroyiAds");
				}
			}
			
			// These are separate ifs rather than an else chain, but a touch has one phase per
			// frame, so at most one branch runs for it.
			if (touch.phase == TouchPhase.Stationary) {
				if (guiTexture.HitTest (touch.position) && (startClickNormal)) {
					guiTexture.texture = pressed;
				}
			}

			if (touch.phase == TouchPhase.Ended) {
				if (guiTexture.HitTest (touch.position) && (startClickNormal)) {
					foo++;
					guiTexture.texture = normal;
					Application.OpenURL ("http://www.facebook.com/pages/ExampleGamePage/000000000000000");
				}
			}
			i++;
		}
	}
	
	public virtual void FinishedLevel ()
	{
		guiTexture.enabled = true;
		startClickNormal = true;
	}
	
	public virtual void TexturePosition ()
	{
		// Dividing by 100f keeps float precision, so a 1024x768 screen gives x about 480.5, y 384,
		// width 60 and height 55.
		var y = Screen.width / 100f * 46.92383f;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = Screen.height / 100f * 50f;
		inset = guiTexture.pixelInset;
		inset.y = y2;
		guiTexture.pixelInset = inset;
		var y3 = Screen.width / 100f * 5.859375f;
		inset = guiTexture.pixelInset;
		inset.width = y3; 
		guiTexture.pixelInset = inset;
		var y4 = Screen.height / 100f * 7.1614585f;
		inset = guiTexture.pixelInset;
		inset.height = y4; 
		guiTexture.pixelInset = inset;
	}
	
}
