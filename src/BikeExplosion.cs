/*
 * Logs a fixed message whenever the attached object starts a collision.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BikeExplosion : MonoBehaviour {
    public virtual void OnCollisionEnter(Collision a) {
        Debug.Log("Explosion");
    }

    public virtual void Main() {
    }
}
