/*
 * Posts a Reset notification and then a BestTime notification whenever any collider enters this
 * object's trigger.
 */
using UnityEngine;
using System;

[Serializable]
public class FinishLine : MonoBehaviour {
	
	public virtual void OnTriggerEnter(Collider other) {
	    NotificationCenter.DefaultCenter().PostNotification (this, "Reset");
		NotificationCenter.DefaultCenter().PostNotification (this, "BestTime");
	}
	public virtual void Main() {}
}
