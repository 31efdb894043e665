/*
 * Holds a link button hidden and inert until the FinishedLevel notification arrives. Once it
 * arrives, the button is shown and answers touches. A touch that begins on it plays a click and
 * posts DestroyiAds. A touch released over it opens an external web page. The button is sized in
 * float percentages of the screen.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class MainMenuTwitterA : MonoBehaviour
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
		// Hidden at start, and startClickNormal is false, so touches are ignored until
		// FinishedLevel turns both on.
		guiTexture.enabled = false;
		guiTexture.texture = normal;
		
		audioSource = ((AudioSource)(gameObject.AddComponent (typeof(AudioSource))));
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = audioClip;
		audioSource.volume = clickvol;
		TexturePosition ();
		startClickNormal = false;
		// The observer name matches the FinishedLevel method below, which is the only code here
		// that enables the button.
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
			
			// Independent ifs are equivalent to an else chain here because each touch reports a
			// single phase per frame.
			if (touch.phase == TouchPhase.Stationary) {
				if (guiTexture.HitTest (touch.position) && (startClickNormal)) {
					guiTexture.texture = pressed;
				}
			}

			if (touch.phase == TouchPhase.Ended) {
				if (guiTexture.HitTest (touch.position) && (startClickNormal)) {
					foo++;
					guiTexture.texture = normal;
					Application.OpenURL ("https://twitter.com/ExampleGameAccount");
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
		// With float division, a 1024x768 screen gives x about 480.5, y 306, width 60 and height
		// 55.
		var y = Screen.width / 100f * 46.92383f;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = Screen.height / 100f * 39.84375f;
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
