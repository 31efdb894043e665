/*
 * Shows the frame rate, averaged over each updateInterval, in this object's GUIText, and disables
 * itself when no GUIText is attached.
 */
using UnityEngine;
using System;

[Serializable]
public class FPSA : MonoBehaviour { public float updateInterval;
private float accumulated;
private int frames;
private float timeLeft;
public FPSA() {
updateInterval = 0.5f;
}
public virtual void Start ()
{
	if (guiText == null) {
		print ("FramesPerSecond needs a GUIText component!");
		enabled = false;
		return;
	}
	timeLeft = updateInterval;
}

public virtual void Update ()
{
	timeLeft -= Time.deltaTime;
	// Time.deltaTime is scaled by timeScale, so this ratio is the unscaled frame rate. For
	// example, 30 frames at 60 fps give 1800 / 30 = 60.00.
	accumulated += Time.timeScale / Time.deltaTime;
	frames++;
	if (timeLeft <= 0) {
		guiText.text = "" + (accumulated / frames).ToString("f2");
		timeLeft = updateInterval;
		accumulated = 0;
		frames = 0;
		}
}
public virtual void Main() {}
}
