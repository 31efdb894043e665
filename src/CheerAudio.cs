/*
 * Plays a one-shot cheer when CheerMusic or FinishedLevel is posted, if the cached "Audio"
 * preference equals 2. FinishedLevel rereads the preference before playing. CheerMusic uses the
 * value cached at Start or by the last MuteMe.
 */
using UnityEngine;

[System.Serializable]
public class CheerAudio : MonoBehaviour {

public AudioClip cheer;

private float cheerVolume;

private AudioSource cheerSound;

private bool enable;

private bool pause;

private int audioOnOff;



	public CheerAudio ()
	{
		cheerVolume =  0.4f;
	}

	public virtual void Start ()
	{
		audioOnOff = PlayerPrefs.GetInt("Audio");
		cheerSound  = (AudioSource) (object) (gameObject.AddComponent(typeof(AudioSource)));
		cheerSound.loop = false;
		cheerSound.playOnAwake = false;
		cheerSound.clip = cheer;
		cheerSound.volume = cheerVolume;
		NotificationCenter.DefaultCenter().AddObserver(this, "CheerMusic");
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "MuteMe");
	}

	public virtual void CheerMusic ()
	{
		if(audioOnOff ==  2)
		{
			cheerSound.Play();
		}
		else
		{
			// Any other value, including 0 for a missing key, leaves the cheer paused.
			cheerSound.Pause();
		}
	}

	public virtual void MuteMe ()
	{
		audioOnOff = PlayerPrefs.GetInt("Audio");
	}

	public virtual void FinishedLevel ()
	{
		audioOnOff = PlayerPrefs.GetInt("Audio");
		CheerMusic();
	}
}
