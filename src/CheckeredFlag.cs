/*
 * Posts FlagPlayGame each time any collider enters this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckeredFlag : MonoBehaviour
{
	public virtual void  OnTriggerEnter(Collider trigger)
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "FlagPlayGame");
	}

	public virtual void  Main()
	{
	}
}
