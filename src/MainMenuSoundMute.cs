/*
 * A music toggle that owns the looping background music and stores its state under the Music key,
 * where 1 means off and 2 means on. Start writes 2 if the key is missing, creates the music
 * source, then restores the saved state, making toggleCount odd when muted. Each tap that begins
 * on the button increments toggleCount. ChangeTexture uses the count's parity to play or pause the
 * music, swap the icon and save the new value.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public	class MainMenuSoundMute : MonoBehaviour 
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
		
		// The order matters. Sound must run before Mute, because Mute calls Play or Pause on
		// musicSource. Since StartAudio has already written the key, Mute reads the stored value.
		StartAudio();
		Sound();
		Mute();
	}
	
	public void Mute()
	{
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
		// Example: a saved 1 leaves toggleCount at 1 after Start. A tap makes it 2, which is even,
		// so the music resumes and 2 is saved.
		if(toggleCount%2 == 0)
		{
			guiTexture.texture = soundOnTexture;
			StartAudioA();
			musicSource.Play();
		}
		if(toggleCount%2 == 1)
		{
			guiTexture.texture = soundOffTexture;
			musicSource.Pause();
			MuteDevice();
		}
	}
	
	public void StartAudioA()
	{
		PlayerPrefs.SetInt("Music", 2); //Включить
		PlayerPrefs.Save();
	}
	
	public void TexturePosition()
	{
		float left;
		Rect leftInset;
		float bottom;
		Rect bottomInset;
		float width;
		Rect widthInset;
		
		// At 1024×768 this gives x = 840, y = 25, width 85 and height 75 pixels.
		left = Screen.width/100f*82.03125f;
		leftInset = guiTexture.pixelInset;
		
		leftInset.x = left;
		
		guiTexture.pixelInset = leftInset;
		
		bottom = Screen.height/100f*3.2552083f;
		bottomInset = guiTexture.pixelInset;
		
		bottomInset.y = bottom;
		
		guiTexture.pixelInset = bottomInset;
		
		
		width = Screen.width/100f*8.300781f;
		widthInset = guiTexture.pixelInset;
		
		widthInset.width = width;
		
		guiTexture.pixelInset = widthInset;
		
		float height;
		Rect heightInset;
		
		height = Screen.height/100f*9.765625f;
		heightInset = guiTexture.pixelInset;
		
		heightInset.height = height;
		
		guiTexture.pixelInset = heightInset;
	}
	
	public void MuteDevice()
	{
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.Save();
	}
	
	public void StartAudio()
	{
		if(!PlayerPrefs.HasKey("Music"))
		{
			PlayerPrefs.SetInt("Music", 2);
			PlayerPrefs.Save();
		}
	}
	
	public void Sound()
	{
		musicSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		musicSource.loop = true;
		musicSource.playOnAwake = true;
		musicSource.clip = musicClip;
		musicSource.volume = musicVolume;
	}
}
