/*
 * Plays a cheer clip once, about 0.2 seconds after Start, if the saved "Audio" preference equals
 * 2. Start runs as a coroutine so it can wait. PlayGame only disables the component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CheerAudioStart : MonoBehaviour {

public AudioClip cheerOnStart;

private float cheerVolume;
	public CheerAudioStart ()
	{
		cheerVolume =  0.68f;
	}

private AudioSource cheerSound;

private bool pause;

private int audioOnOff;



	public virtual IEnumerator Start ()
	{
		audioOnOff =  0;
		cheerSound  = (AudioSource) (object) (gameObject.AddComponent(typeof(AudioSource)));
		cheerSound.loop = false;
		cheerSound.playOnAwake = true;
		cheerSound.clip = cheerOnStart;
		cheerSound.volume = cheerVolume;
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayGame");
		// The preference is read before the wait, so a value saved during those 0.2 seconds is not
		// seen.
		audioOnOff = PlayerPrefs.GetInt("Audio");
		yield return new WaitForSeconds(0.2f);
		PlayMusic();
	}

	public virtual void PlayMusic ()
	{
		if(audioOnOff ==  2)
		{
			cheerSound.Play();
		}
		else
		{
			cheerSound.Pause();
		}
	}

	public virtual void PlayGame ()
	{
		enabled = false;
	}
}
