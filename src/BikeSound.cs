/*
 * Loops an engine clip whose pitch follows the speed value delivered by GetSp notifications. Pause
 * notifications stop and resume the loop. Start plays the clip before calling Mute, so the sound
 * runs unless the saved "Audio" preference exists and is exactly 1.
 */
using UnityEngine;

[System.Serializable]
public class BikeSound : MonoBehaviour {

public AudioClip idle;

public float myvolumeR;

private AudioSource backgroundMusic;

private float SpeedPitch;

private bool pause;
	public BikeSound ()
	{
		myvolumeR =  1f;
	}



	public virtual void Start ()
	{
		backgroundMusic  = (AudioSource) (object) (gameObject.AddComponent(typeof(AudioSource)));
		backgroundMusic.loop = true;
		backgroundMusic.playOnAwake = false;
		backgroundMusic.clip = idle;
		backgroundMusic.volume = myvolumeR;
		backgroundMusic.rolloffMode  = AudioRolloffMode.Linear;
		backgroundMusic.pitch  =  0.68f;
		NotificationCenter.DefaultCenter().AddObserver(this, "ResumeAudio");
		NotificationCenter.DefaultCenter().AddObserver(this, "PauseAudio");
		NotificationCenter.DefaultCenter().AddObserver(this, "StopAudio");
		NotificationCenter.DefaultCenter().AddObserver(this, "GetSp");
		backgroundMusic.Play();
		Mute();
	}

private float now;
	public virtual void Update ()
	{
		// The pitch is 0.68 plus speed/100, with the added part clamped to 0..2.32, so the pitch
		// stays between 0.68 and 3.0. For example, now = 150 adds 1.5 and gives a pitch of 2.18.
		SpeedPitch  = now /100;
		if(SpeedPitch >  2.32f)
		{
			SpeedPitch =  2.32f;
		}
		if(SpeedPitch <  0)
		{
			SpeedPitch =  0;
		}
		backgroundMusic.pitch  =  0.68f + SpeedPitch;
	}

	public virtual void GetSp (Notification theNote)
	{
		// Convert.ToSingle turns any numeric note data into a float and throws if the data cannot
		// be converted.
		now = System.Convert.ToSingle(theNote.data);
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

	public virtual void StopAudio ()
	{
		// Only flips the flag and leaves the clip playing. While the flag is set, the next
		// ResumeAudio is skipped.
		if(!pause)
		{
			pause = true;
		}
		else
		{
			pause = false;
		}
	}

	public virtual void Mute ()
	{
		if(PlayerPrefs.HasKey("Audio") && (PlayerPrefs.GetInt("Audio") ==  1))
		{
			pause = true;
			backgroundMusic.Pause();
		}
	}
}
