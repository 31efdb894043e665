/*
 * Plays a bash clip at double pitch each time the HardHit notification arrives, with no check of
 * the audio preference.
 */
using UnityEngine;

[System.Serializable]
public class BikeLanding : MonoBehaviour {

public AudioClip bash;

public float volBash;
	public BikeLanding ()
	{
		volBash =  1f;
	}

private AudioSource bashS;

private float bashSoundDouble;

private bool bashT;



	public virtual void Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "HardHit");
		bashS  = (AudioSource) (object) (gameObject.AddComponent(typeof(AudioSource)));
		bashS.loop = false;
		bashS.playOnAwake = false;
		bashS.clip = bash;
		bashS.volume = volBash;
		bashS.pitch  = 2;
	}

	public virtual void HardHit ()
	{
		// Play restarts the clip from the beginning if it is still sounding from an earlier hit.
		bashS.Play();
	}
}
