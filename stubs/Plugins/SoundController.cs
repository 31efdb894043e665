// Stand-in for the bike's engine-sound plug-in (SoundController): ControlSound fades the
// AudioSource beside it to full (on) or to silence (off) over the given seconds of game time.
using System.Collections;
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public IEnumerator ControlSound(bool on, float seconds)
	{
		AudioSource source = (AudioSource)GetComponent(typeof(AudioSource));
		float from = source.volume;
		float to = on ? 1 : 0;
		for (float t = 0; t < seconds; t += Time.deltaTime)
		{
			source.volume = Mathf.Lerp(from, to, t / seconds);
			yield return null;
		}
		source.volume = to;
	}
}
