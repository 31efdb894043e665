/*
 * A mute button that starts hidden and ignores taps until shown. Start registers with the
 * notification center under Refresh and invisible. Refresh flips visibility and isActive together,
 * and invisible turns both off. A tap that begins on the active button raises clickCount, plays
 * the click, chooses the texture from the count's parity and posts StopAudio.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public	class MainMenuMuteGui : MonoBehaviour 
{
	public bool isActive;
	/// <summary>
	/// Starting at 2 makes the count even, which matches the soundOnTexture set in Start. Each
	/// accepted tap adds one, so 2 becomes 3 and selects soundOffTexture.
	/// </summary>
	public int clickCount = 2;
	public float scale = 1f;
	public float offset;
	public Texture2D soundOnTexture;
	public Texture2D soundOffTexture;
	public AudioClip clickClip;
	public float clickVolume = 1f;
	private AudioSource clickSource;

	public void Start()
	{
		guiTexture.enabled = false;
		guiTexture.texture = soundOnTexture;
		
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this, "invisible");
		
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
				if(guiTexture.HitTest(touch.position) && isActive)
				{
					clickCount ++;
					clickSource.Play();
					ChangeTexture();
					NotificationCenter.DefaultCenter().PostNotification(this, "StopAudio");
				}
			}
		}
	}
	
	public void Refresh()
	{
		if(guiTexture.enabled != true)
		{
			guiTexture.enabled = true;
			isActive = true;
		}
		else
		{
			guiTexture.enabled = false;
			isActive = false;
		}
	}
	
	public void invisible()
	{
		guiTexture.enabled = false;
		isActive = false;
	}
	
	public void ChangeTexture()
	{
		if(clickCount%2 == 0) guiTexture.texture = soundOnTexture;
		if(clickCount%2 == 1) guiTexture.texture = soundOffTexture;
	}
	
	public void TexturePosition()
	{
		float left;
		Rect inset;
		float bottom;
		float width;
		Rect widthInset;
		float height;
		Rect heightInset;
		
		// Screen.width/100 is integer division, so the width is truncated before scaling. At 1024
		// wide this gives x = 10 × 4.8829 ≈ 48.8 rather than 50.0; the other three values truncate
		// the same way.
		left = (Screen.width/100)*4.8829f;
		// pixelInset returns a Rect struct copy, so each field is changed on a local and then
		// assigned back. Changing a field of the returned value directly would not compile.
		inset = guiTexture.pixelInset;
		
		inset.x = left;
		
		guiTexture.pixelInset = inset;
		
		bottom = (Screen.height/100)*3.256f;
		inset = guiTexture.pixelInset;
		
		inset.y = bottom;
		
		guiTexture.pixelInset = inset;
		
		
		width = (Screen.width/100)*8.301f;
		widthInset = guiTexture.pixelInset;
		
		widthInset.width = width;
		
		guiTexture.pixelInset = widthInset;
		
		height = (Screen.height/100)*9.766f;
		heightInset = guiTexture.pixelInset;
		
		heightInset.height = height;
		
		guiTexture.pixelInset = heightInset;
	}
}
