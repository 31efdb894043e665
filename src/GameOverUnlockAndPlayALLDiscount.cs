/*
 * A touch button that stays hidden and inert until a "Crash" notification, then reacts to touches
 * over its GUITexture. A touch beginning over it plays the click and posts a notification, moving
 * over it swaps in pressedTexture, and lifting the finger over it saves PlayerPrefs, posts
 * "BuyAllTracks" through checkme and then "Loading". isActive, set only by Crash, gates every
 * touch branch.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof (GUITexture))]
public class GameOverUnlockAndPlayALLDiscount : MonoBehaviour {
	
	private int tapCount;
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
	public AudioClip clickSound;
	private float soundVolume = 1f;
	
	private AudioSource screensound;
	
	private bool isActive;
	
	// Use this for initialization
	public void Start () {
		
		guiTexture.texture = normalTexture;
		 
		TexturePosition ();
		 
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		
		// The click sound plays from an AudioSource added at runtime, so none is needed on the
		// object beforehand.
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
			
			// Each phase is tested on its own, so a finger lifted over the button fires even if
			// the touch began elsewhere.
			if(touch.phase == TouchPhase.Ended){
				
				if(guiTexture.HitTest(touch.position)&&isActive){
					
					tapCount++;	
					
					PlayerPrefs.Save();
					
					guiTexture.texture = normalTexture;
					 
					checkme();
					
					NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				}
				
			}
		
		}
		
	}
	
	
	/// <summary>
	/// Waits two seconds before showing the button and accepting touches.
	/// </summary>
	public IEnumerator Crash () {
		
		yield return new WaitForSeconds(2);
		
		guiTexture.enabled = true;
		
		isActive = true;
		
	}
	
	public void  checkme (){
		
		NotificationCenter.DefaultCenter().PostNotification(this, "BuyAllTracks");
		
	}
	
	
	public void TexturePosition () {
		
		// Sizes are fractions of the screen with float division: on 1024 by 768 this gives x 350,
		// y 372, width 340 and height 65 pixels.
		float xTex = Screen.width /100f * 34.179687500f;
		Rect inset = guiTexture.pixelInset;
		inset.x = xTex;
		guiTexture.pixelInset = inset;
		
		float yTex = Screen.height /100f * 48.43750000f;
		inset = guiTexture.pixelInset;
		inset.y = yTex;
		guiTexture.pixelInset = inset;
		
		float widthTex = Screen.width /100f * 33.203125000f;
		inset = guiTexture.pixelInset;
		inset.width = widthTex;
		guiTexture.pixelInset = inset;
		
		float heightTex = Screen.height /100f * 8.4635420f;
		inset = guiTexture.pixelInset;
		inset.height = heightTex;
		guiTexture.pixelInset = inset; 
		
	}
}
