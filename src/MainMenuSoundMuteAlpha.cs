/*
 * A sound-effects toggle that changes only its icon and the Audio key; the click is its only
 * sound. Start writes 2 to Audio if the key is missing, then restores the icon. A stored 1 shows
 * soundOffTexture and sets toggleCount to 1, so the next tap lands on an even count. Each tap that
 * begins on the button increments toggleCount. ChangeTexture saves 2 and shows the on icon for
 * even counts, or saves 1 and shows the off icon for odd ones.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public	class MainMenuSoundMuteAlpha : MonoBehaviour 
{
	private int toggleCount = 0;
	public Texture2D soundOnTexture;
	public Texture2D soundOffTexture;
	public AudioClip clickClip;
	private float clickVolume = 1f;
	private AudioSource clickSource;
	
	private int unusedState;
	
	private int audioSetting;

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
		
		StartAudio();
		Mute();
	}
	
	public void Mute()
	{
		if(PlayerPrefs.HasKey("Audio"))
		{
			audioSetting = PlayerPrefs.GetInt("Audio");
			
			if(audioSetting == 1)
			{
				guiTexture.texture = soundOffTexture;
				toggleCount ++;
			}
			else
			{
				guiTexture.texture = soundOnTexture;
			}
		}
		else
		{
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
			StartAudioA();
		}
		if(toggleCount%2 == 1)
		{
			guiTexture.texture = soundOffTexture;
			MuteDevice();
		}
	}
	
	public void StartAudioA()
	{
		PlayerPrefs.SetInt("Audio", 2); //Включить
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
		
		// At 1024×768 this gives x = 920, y = 25, width 85 and height 75 pixels. That is the same
		// size as MainMenuSoundMute's button, which starts at x = 840.
		left = Screen.width/100f*89.84375f;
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
		PlayerPrefs.SetInt("Audio", 1); //Выключить
		PlayerPrefs.Save();
	}
	
	public void StartAudio()
	{
		// Writing only when the key is absent keeps the user's earlier choice across launches, and
		// Mute then finds the key.
		if(!PlayerPrefs.HasKey("Audio"))
		{
			PlayerPrefs.SetInt("Audio", 2);
			PlayerPrefs.Save();
		}
	}
}
