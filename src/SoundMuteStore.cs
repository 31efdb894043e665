/*
 * Adds a looping AudioSource for the clip at volume 1, then pauses it when "Music" equals 1 and
 * plays it otherwise, including when the key is absent. Sound must run before Mute, which uses
 * that source.
 */
using UnityEngine;


[System.Serializable]
public class SoundMuteStore : MonoBehaviour
{
	private int soundOn;
	public AudioClip audioClip;
	private float audioVol = 1.0f;
	private AudioSource audioSource;
	
	public virtual void  Start ()
	{
		Sound();
		Mute();
	}
	
	public virtual void  Mute ()
	{
		if (PlayerPrefs.HasKey ("Music")) {
			soundOn = PlayerPrefs.GetInt ("Music");
			if (soundOn == 1) {
				audioSource.Pause ();
			} else {
				audioSource.Play ();
			}
		} else {
			audioSource.Play ();
		}
	}
	
	public virtual void  Sound ()
	{
		audioSource = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;
		audioSource.loop = true;
		audioSource.playOnAwake = true;
		audioSource.clip = audioClip;
		audioSource.volume = audioVol;
	}
	
	public virtual void  Main ()
	{
	}
}
