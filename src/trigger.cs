/*
 * Logs a message and posts a sendReset notification when a collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class trigger : MonoBehaviour {
    public virtual void OnTriggerEnter(Collider other) {
        Debug.Log("Collision Problem");
        NotificationCenter.DefaultCenter().PostNotification(this, "sendReset");
    }

    public virtual void Main() {
    }
}
