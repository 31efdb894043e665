/*
 * Plays a crash sound and a bash sound together when the Crash notification arrives, provided the
 * cached "Audio" preference equals 2. The preference is cached at Start and refreshed only by
 * MuteMe, so a value saved elsewhere takes effect only after that notification. Both sources are
 * built in Start, so Crash needs Start to have run first.
 */
using UnityEngine;

[System.Serializable]
public class BikeExplode : MonoBehaviour {

public AudioClip crash;

public float volCrash;

private AudioSource crashSound;

private float crashS;

private bool crashT;

public AudioClip bashSound;

public float volBash;
	public BikeExplode ()
	{
		volCrash =  1f;
		volBash =  1f;
	}

private AudioSource bashS;

private float bashSoundDouble;

private bool bashT;

private bool Gameplay;

private int audioOnOff;



	public virtual void Start ()
	{
		audioOnOff = PlayerPrefs.GetInt("Audio");
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		NotificationCenter.DefaultCenter().AddObserver(this, "MuteMe");
		NotificationCenter.DefaultCenter().AddObserver(this, "Bouncy");
		crashSound = (AudioSource) (object) (gameObject.AddComponent(typeof(AudioSource)));
		crashSound.loop = false;
		crashSound.playOnAwake = false;
		crashSound.clip = crash;
		crashSound.volume = volCrash;
		crashSound.rolloffMode  = AudioRolloffMode.Linear;
		// The crash clip plays at double pitch. The bash clip keeps the default pitch of 1.
		crashSound.pitch  = 2;
		bashS  = (AudioSource) (object) (gameObject.AddComponent(typeof(AudioSource)));
		bashS.loop = false;
		bashS.playOnAwake = false;
		bashS.clip = bashSound;
		bashS.volume = volBash;
		bashS.rolloffMode  = AudioRolloffMode.Linear;
	}

	public virtual void MuteMe ()
	{
		audioOnOff = PlayerPrefs.GetInt("Audio");
	}

	public virtual void Bouncy ()
	{
		// Bouncy only clears enabled. It does not remove either audio source.
		enabled = false;
	}

	public virtual void Crash ()
	{
		// Any value other than 2, including 0 for a missing key, pauses both sources instead of
		// playing them.
		if(audioOnOff ==  2)
		{
			crashSound.Play();
			bashS.Play();
		}
		else
		{
			crashSound.Pause();
			bashS.Pause();
		}
	}
}
