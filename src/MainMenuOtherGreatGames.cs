/*
 * A tap button with press feedback and a one-second lockout. Update checks every touch each frame.
 * A touch that begins on the button plays the click, a stationary one shows pressedTexture, and
 * one that ends on it counts the press, restores normalTexture and clears canPress. While canPress
 * is false, frame time is added up until it reaches one second, and then input is accepted again.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public	class MainMenuOtherGreatGames : MonoBehaviour 
{
	private bool canPress = true ;
	private int pressCount = 0;
	private float scale = 1f;
	private float offset;
	public Texture2D normalTexture;
	public Texture2D pressedTexture;
	public AudioClip clickClip;
	private float clickVolume = 1f;
	private AudioSource clickSource;
	private float cooldownTimer = 0.0f;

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
				if(guiTexture.HitTest(touch.position) && canPress)
				{
					guiTexture.texture = normalTexture;
					clickSource.Play();
				}
			}
			
			if(touch.phase == TouchPhase.Stationary)
			{
				if(guiTexture.HitTest(touch.position) && canPress)
				{
					guiTexture.texture = pressedTexture;
				}
			}
			
			if(touch.phase == TouchPhase.Ended)
			{
				if(guiTexture.HitTest(touch.position) && canPress)
				{
					pressCount ++;
		
					guiTexture.texture = normalTexture;
					canPress = false;
				}
			}
		}
		
		// The timer sits outside the touch loop so it keeps advancing on frames with no touches.
		// It resets to zero when the lock lifts, so the next lockout again lasts a full second.
		if(canPress == false)
		{
			cooldownTimer += Time.deltaTime;
			if(cooldownTimer >= 1f)
			{
				canPress = true;
				cooldownTimer = 0.0f;
			}
		}		
	}
	
	public void TexturePosition()
	{
		float left;
		Rect leftInset;
		float bottom;
		Rect bottomInset;
		int width;
		Rect widthInset;
		int height;
		Rect heightInset;
		
		// The screen size is divided as an integer, and width and height are int locals. At
		// 1024×768 this gives x = 10 × 4.25 = 42.5, y = 7 × 28.3 ≈ 198.1, width 220 and height 63.
		left = (Screen.width/100)*4.25f;
		leftInset = guiTexture.pixelInset;
		
		leftInset.x = left;
		
		guiTexture.pixelInset = leftInset;
		
		bottom = (Screen.height/100)*28.3f;
		bottomInset = guiTexture.pixelInset;
		
		bottomInset.y = bottom;
		
		guiTexture.pixelInset = bottomInset;
		
		
		width = (Screen.width/100)*22;
		widthInset = guiTexture.pixelInset;
		
		widthInset.width = width;
		
		guiTexture.pixelInset = widthInset;
		
		height = (Screen.height/100)*9;
		heightInset = guiTexture.pixelInset;
		
		heightInset.height = height;
		
		guiTexture.pixelInset = heightInset;
	}
}
