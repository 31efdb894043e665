/*
 * A touch button that appears two seconds after a "Crash" notification and, when a finger is
 * lifted over it, saves PlayerPrefs and loads the "MainEmptyScene" scene after a short delay. A
 * touch beginning over it plays the click sound and posts a notification, and a finger moving over
 * it shows pressedTexture. isActive stays false until Crash runs, so touches are ignored while the
 * button is hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof (GUITexture))]
public class GameOverYES : MonoBehaviour {
	
	private int tapCount;
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
	public AudioClip clickSound;
	private float soundVolume = 1f;
	
	private AudioSource screensound;
	
	private bool isActive;
	
	private int selectedTrack;
	
	// Use this for initialization
	public void Start () {
		
		guiTexture.texture = normalTexture;
		 
		TexturePosition ();
		 
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		
		screensound = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
		screensound.loop = false;
		screensound.playOnAwake = false;
		screensound.clip = clickSound;
		screensound.volume = soundVolume;
		
		isActive = false;
		 
	}
	
	// Update is called once per frame
	public void Update () {
	
		for (var i = 0; i < Input.touchCount; ++i) {
			
			var touch = Input.GetTouch(i);
			
			if(touch.phase == TouchPhase.Began){
				
				if(guiTexture.HitTest(touch.position)&&isActive){
					
					NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
					
					guiTexture.texture = normalTexture;
					
					screensound.Play();
				}
				
			}
			
			if(touch.phase == TouchPhase.Moved){
				
				if(guiTexture.HitTest(touch.position)&&isActive){
					
					guiTexture.texture = pressedTexture;
				}
				
			}
			
			if(touch.phase == TouchPhase.Ended){
				
				if(guiTexture.HitTest(touch.position)&&isActive){
					
					tapCount++;	
					
					PlayerPrefs.Save();
					
					guiTexture.texture = normalTexture;
					
					// Checkme runs as a coroutine because it waits before loading the scene.
					StartCoroutine(Checkme());
				}
				
			}
		
		}
		
	}
	
	
	/// <summary>
	/// Waits two seconds, then shows the button and sets isActive so Update starts acting on
	/// touches.
	/// </summary>
	public IEnumerator Crash () {
		
		yield return new WaitForSeconds(2);
		
		guiTexture.enabled = true;
		
		isActive = true;
		
	}
	
	public void TexturePosition () {
		
		// Float division keeps fractions: on 1024 by 768 the inset is x 455, y 528, width 160,
		// height 65 pixels.
		float xTex = Screen.width /100f * 44.433593750f;
		Rect inset = guiTexture.pixelInset;
		inset.x = xTex;
		guiTexture.pixelInset = inset;
		
		float yTex = Screen.height /100f * 68.750000f;
		inset = guiTexture.pixelInset;
		inset.y = yTex;
		guiTexture.pixelInset = inset;
		
		float widthTex = Screen.width /100f * 15.625000f;
		inset = guiTexture.pixelInset;
		inset.width = widthTex;
		guiTexture.pixelInset = inset;
		
		float heightTex = Screen.height /100f * 8.4635420f;
		inset = guiTexture.pixelInset;
		inset.height = heightTex;
		guiTexture.pixelInset = inset; 
		
	}
	
	public IEnumerator Checkme () {
		
		// Reads the stored track index and writes the same value back before saving; with no key
		// stored GetInt returns 0, which is then stored.
		selectedTrack = PlayerPrefs.GetInt("TrackSelected");
		
		PlayerPrefs.SetInt("TrackSelected", selectedTrack);
		
		PlayerPrefs.Save();
		
		yield return new WaitForSeconds(.15f);
		
		Application.LoadLevel("MainEmptyScene");
		
	}
}
