/*
 * Posts a LoopAlert notification whenever a collider enters this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class LoopAlert : MonoBehaviour
{
    public void OnTriggerEnter(Collider other)
    {
        NotificationCenter.DefaultCenter().PostNotification((object)this, "LoopAlert");
    }
}
