/*
 * A button that sends the player to the StoreNew scene. Touches that begin, stay or end on it post
 * DestroyiAds. Began also plays the click and Stationary swaps in pressedTexture. Ended restores
 * normalTexture, counts the press and loads the scene. Unlike the play button, it does not save
 * PlayerPrefs or unload assets first.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public	class MainMenuShop : MonoBehaviour 
{
	private bool canPress = true;
	private int pressCount = 0;
	private float scale = 1f;
	private float offset;
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
	public AudioClip clickClip;
	private float clickVolume = 4f;
	private AudioSource clickSource;

	public void Start()
	{
		guiTexture.enabled = true;
		guiTexture.texture = normalTexture;
		
		clickSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		clickSource.loop = false;
		clickSource.playOnAwake = false;
		clickSource.clip = clickClip;
		clickSource.volume = clickVolume;
		
		TexturePosition();
	}


	public void Update()
	{
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
				// The click plays only on Began. A touch that starts off the button and slides
				// onto it makes no sound, but Stationary and Ended still react once it is over the
				// button.
				if(guiTexture.HitTest(touch.position) && canPress)
				{
					guiTexture.texture = normalTexture;
					NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
					clickSource.Play();
				}
			}
			
			if(touch.phase == TouchPhase.Stationary)
			{
				if(guiTexture.HitTest(touch.position) && canPress)
				{
					guiTexture.texture = pressedTexture;
					NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
				}
			}
			
			if(touch.phase == TouchPhase.Ended)
			{
				if(guiTexture.HitTest(touch.position) && canPress)
				{
					pressCount ++;
					NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
					
					guiTexture.texture = normalTexture;
					
					Application.LoadLevel("StoreNew");
				}
			}
		}
	}
	
	public void TexturePosition()
	{
		float left;
		Rect leftInset;
		float bottom;
		Rect bottomInset;
		float width;
		Rect widthInset;
		
		// At 1024×768 the float division gives x = 10.24 × 3.90625 = 40, y = 7.68 × 77.1 ≈ 592,
		// width ≈ 225 and height ≈ 69.
		left = Screen.width/100f*3.90625f;
		leftInset = guiTexture.pixelInset;
		
		leftInset.x = left;
		
		guiTexture.pixelInset = leftInset;
		
		bottom = Screen.height/100f*77.1f;
		bottomInset = guiTexture.pixelInset;
		
		bottomInset.y = bottom;
		
		guiTexture.pixelInset = bottomInset;
		
		
		width = Screen.width/100f*21.972656f;
		widthInset = guiTexture.pixelInset;
		
		widthInset.width = width;
		
		guiTexture.pixelInset = widthInset;
		
		float height;
		Rect heightInset;
		
		height = Screen.height/100f*8.984375f;
		heightInset = guiTexture.pixelInset;
		
		heightInset.height = height;
		
		guiTexture.pixelInset = heightInset;
	}
}
