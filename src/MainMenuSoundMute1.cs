/*
 * A music toggle that restores its state from the Music key and writes both Music and Audio on
 * every tap, with 1 meaning off and 2 meaning on. Start creates the click source, positions the
 * button, builds the looping music source and then calls Mute. A stored 1 pauses the music and
 * makes toggleCount odd; any other value, or no key, plays it. Taps that begin on the button
 * change toggleCount's parity, and ChangeTexture applies it.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public	class MainMenuSoundMute1 : MonoBehaviour 
{
	private int toggleCount = 0;
	public Texture2D soundOnTexture;
	public Texture2D soundOffTexture;
	public AudioClip clickClip;
	private float clickVolume = 1f;
	private AudioSource clickSource;
	
	public AudioClip musicClip;
	private float musicVolume = 1f;
	private AudioSource musicSource;
	
	private int unusedStateA;
	private int unusedStateB;
	private int musicSetting;

	public void Start()
	{
		guiTexture.enabled = true;
		guiTexture.texture = soundOnTexture;
		
		clickSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		clickSource.loop = false;
		clickSource.playOnAwake = false;
		clickSource.clip = clickClip;
		clickSource.volume = clickVolume;
		
		TexturePosition();
		
		Sound();
		Mute();
	}
	
	public void Mute()
	{
		// No default is written in Start. On a first run with no key, the music plays with the on
		// icon, and nothing is stored until the first tap.
		if(PlayerPrefs.HasKey("Music"))
		{
			musicSetting = PlayerPrefs.GetInt("Music");
			
			if(musicSetting == 1)
			{
				musicSource.Pause();
				guiTexture.texture = soundOffTexture;
				toggleCount ++;
			}
			else
			{
				musicSource.Play();
				guiTexture.texture = soundOnTexture;
			}
		}
		else
		{
			musicSource.Play();
			guiTexture.texture = soundOnTexture;
		}
	}


	public void Update()
	{
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
				if(guiTexture.HitTest(touch.position))
				{
					toggleCount ++;
					clickSource.Play();
					ChangeTexture();
				}
			}
		}
	}
	
	public void ChangeTexture()
	{
		if(toggleCount%2 == 0)
		{
			guiTexture.texture = soundOnTexture;
			StartAudio();
			musicSource.Play();
		}
		if(toggleCount%2 == 1)
		{
			guiTexture.texture = soundOffTexture;
			musicSource.Pause();
			MuteDevice();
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
		
		// Screen.width/100 is integer division, so the percentage applies to a truncated value. At
		// 1024×768 this gives x = 10 × 0.2 = 2, y = 7 × 3.5714285 = 25, width 85 and height 75.
		left = Screen.width/100*0.2f;
		leftInset = guiTexture.pixelInset;
		
		leftInset.x = left;
		
		guiTexture.pixelInset = leftInset;
		
		bottom = Screen.height/100*3.5714285f;
		bottomInset = guiTexture.pixelInset;
		
		bottomInset.y = bottom;
		
		guiTexture.pixelInset = bottomInset;
		
		
		width = Screen.width/100*8.5f;
		widthInset = guiTexture.pixelInset;
		
		widthInset.width = width;
		
		guiTexture.pixelInset = widthInset;
		
		float height;
		Rect heightInset;
		
		height = Screen.height/100*10.714286f;
		heightInset = guiTexture.pixelInset;
		
		heightInset.height = height;
		
		guiTexture.pixelInset = heightInset;
	}
	
	public void Sound()
	{
		musicSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		musicSource.loop = true;
		musicSource.playOnAwake = true;
		musicSource.clip = musicClip;
		musicSource.volume = musicVolume;
	}
	
	public void MuteDevice()
	{
		PlayerPrefs.SetInt("Music", 1);
		// Audio is written alongside Music, so a toggle here also changes the Audio key that
		// MainMenuSoundMuteAlpha reads.
		PlayerPrefs.SetInt("Audio", 1);
		PlayerPrefs.Save();
	}
	
	public void StartAudio()
	{
		PlayerPrefs.SetInt("Music", 2);
		PlayerPrefs.SetInt("Audio", 2);
		PlayerPrefs.Save();
	}
}
