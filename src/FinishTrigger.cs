/*
 * When the first collider enters its trigger, posts six notifications in a fixed order, from
 * BestTime to FinishedLevel. It then disarms itself, so later entries post nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class FinishTrigger : MonoBehaviour
{
	/// <summary>
	/// Set in Start and cleared after the first trigger entry.
	/// </summary>
	private bool OnCheck;

	public virtual void  Start()
	{
		OnCheck = true;
	}

	public virtual void  OnTriggerEnter(Collider go)
	{
		if (OnCheck == true)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "BestTime");
			
			NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
			
			NotificationCenter.DefaultCenter().PostNotification(this, "PauseSession");
			
			NotificationCenter.DefaultCenter().PostNotification(this, "SteadyCam");
			
			NotificationCenter.DefaultCenter().PostNotification(this, "PauseAudio");
			
			NotificationCenter.DefaultCenter().PostNotification(this, "FinishedLevel");
			
			OnCheck = false;
		}
	}

	public virtual void  Main()
	{
	}
}
