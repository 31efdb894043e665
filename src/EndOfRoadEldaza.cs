/*
 * Posts an EndOfRoad notification carrying the value 1 whenever any collider enters this object's
 * trigger.
 */
using UnityEngine;
using System;

[Serializable]
public class EndOfRoadEldaza : MonoBehaviour {
	private int endOfRoadValue = 1;
	
	public virtual void OnTriggerEnter (Collider other)
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "EndOfRoad", endOfRoadValue);
	}
	public virtual void Main() {}
}
