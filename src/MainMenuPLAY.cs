/*
 * The play button. It shows press feedback and posts DestroyiAds on every touch phase that hits
 * it. When a touch ends over it, it saves PlayerPrefs and loads the StoreNew scene. Start also
 * sizes the button to the screen and asks Unity to unload assets that are no longer referenced.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public	class MainMenuPLAY : MonoBehaviour 
{
	private bool canPress = true;
	private int pressCount=0;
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
		Resources.UnloadUnusedAssets();
	}


	public void Update()
	{
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
				if(guiTexture.HitTest(touch.position) && canPress)
				{
					// DestroyiAds is posted on Began, Stationary and Ended alike. A single held
					// tap therefore posts it once per frame in which the touch stays still.
					NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
					guiTexture.texture = normalTexture;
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
					// Save writes any pending preference changes to storage before LoadLevel
					// replaces the scene.
					PlayerPrefs.Save();
					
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
		
		// Dividing by 100f keeps the fraction. At 1024×768 this gives x ≈ 29, y ≈ 142.1, width 248
		// and height 88 pixels.
		left = (Screen.width/100f)*2.8320312f;
		leftInset = guiTexture.pixelInset;
		
		leftInset.x = left;
		
		guiTexture.pixelInset = leftInset;
		
		bottom = (Screen.height/100f)*18.5f;
		bottomInset = guiTexture.pixelInset;
		
		bottomInset.y = bottom;
		
		guiTexture.pixelInset = bottomInset;
		
		
		width = (Screen.width/100f)*24.21875f;
		widthInset = guiTexture.pixelInset;
		
		widthInset.width = width;
		
		guiTexture.pixelInset = widthInset;
		
		float height;
		Rect heightInset;
		
		height = (Screen.height/100f)*11.458333f;
		heightInset = guiTexture.pixelInset;
		
		heightInset.height = height;
		
		guiTexture.pixelInset = heightInset;
	}
}
