/*
 * Posts BikeDestroyA each time any collider enters this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class FinishTriggerBikeDestroy : MonoBehaviour
{
	public virtual void  OnTriggerEnter(Collider go)
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "BikeDestroyA");
	}

	public virtual void  Main()
	{
	}
}
