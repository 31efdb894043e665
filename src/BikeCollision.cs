/*
 * Logs collision readings for the attached object: the angle between a contact normal and its
 * forward direction, logged when at most 15 or above 160 degrees, and impact speed, logged above
 * 40.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BikeCollision : MonoBehaviour {
    public virtual void OnCollisionEnter(Collision a) {
        int totalAngle = 0;
        int avgAngle = 0;
        int avgForce = 0;
        ContactPoint[] contacts = a.contacts;
        int i = 0;
        // Each pass overwrites both values, so the last contact's angle is kept, truncated to int
        // (15.9 becomes 15); with no contacts the angle stays 0 and is logged.
        for (int length = contacts.Length; i < length; i++) {
            float magnitude = Vector3.Angle(contacts[i].normal, transform.forward);
            avgAngle = (int)magnitude;
            avgForce = (int)a.relativeVelocity.magnitude;
        }

        if (avgAngle <= 15) Debug.Log(RuntimeServices.op_Addition("avg angle:", avgAngle));
        if (avgAngle > 160) Debug.Log(RuntimeServices.op_Addition("avg angle:", avgAngle));
        if (avgForce > 40) Debug.Log(RuntimeServices.op_Addition("avg force:", avgForce));
    }

    public virtual void Main() {
    }
}
