/*
 * On Start it posts PauseAudio, freezes scaled time by setting Time.timeScale to 0, then posts
 * Refresh; Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class StartSession : MonoBehaviour
{
	public virtual void Main()
	{
	}
	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "PauseAudio");
		Time.timeScale = 0;
		NotificationCenter.DefaultCenter().PostNotification(this, "Refresh");
	}
	public virtual void Update()
	{
	}
}
