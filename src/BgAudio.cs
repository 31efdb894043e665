/*
 * Loops a background track at volume 0.15 and gates it on the saved "Music" preference. The
 * preference is read at Start and again when a StopMusic notification arrives. The pause flag
 * records a pause caused by the preference, so a later ResumeAudio notification does not restart
 * music the player has switched off. PauseAudio pauses playback without changing the flag.
 */
using UnityEngine;

[System.Serializable]
public class BgAudio : MonoBehaviour {

public AudioClip bgMusic;

private float musicVolume;

private AudioSource backgroundMusic;

private bool pause;

private int audioOnOff;



	public BgAudio ()
	{
		musicVolume =  0.15f;
	}

	public virtual void Start ()
	{
		backgroundMusic  = (AudioSource) (object) (gameObject.AddComponent(typeof(AudioSource)));
		backgroundMusic.loop = true;
		backgroundMusic.playOnAwake = false;
		backgroundMusic.clip = bgMusic;
		backgroundMusic.volume = musicVolume;
		NotificationCenter.DefaultCenter().AddObserver(this, "ResumeAudio");
		NotificationCenter.DefaultCenter().AddObserver(this, "PauseAudio");
		NotificationCenter.DefaultCenter().AddObserver(this, "StopMusic");
		pause = false;
		// Applies the saved preference at once. GetInt returns 0 for a missing key, so music
		// starts paused until "Music" is saved as 2.
		Mute();
	}

	public virtual void ResumeAudio ()
	{
		if(!pause)
		{
			backgroundMusic.Play();
		}
	}

	public virtual void PauseAudio ()
	{
		backgroundMusic.Pause();
	}

	public virtual void StopMusic ()
	{
		audioOnOff =  PlayerPrefs.GetInt("Music");
		// Only the value 2 plays the track. Any other value, including the 0 returned for a
		// missing key, pauses it and sets the flag that ResumeAudio checks.
		if(audioOnOff ==  2)
		{
			backgroundMusic.Play();
			pause = false;
		}
		else
		{
			backgroundMusic.Pause();
			pause = true;
		}
	}

	public virtual void Mute ()
	{
		audioOnOff =  PlayerPrefs.GetInt("Music");
		if(audioOnOff ==  2)
		{
			backgroundMusic.Play();
			pause = false;
		}
		else
		{
			backgroundMusic.Pause();
			pause = true;
		}
	}
}
