/*
 * Holds the object at local position (0, 2.4, 0.8), set in Start and again every frame in Update.
 * When it collides with an object tagged Track, it posts a notification through the shared
 * notification center.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CarCollisionDetect : MonoBehaviour {
    public virtual void Start() {
        Positioning();
    }

    public virtual void Update() {
        Positioning();
    }

    public virtual void OnCollisionEnter(Collision a) {
        if (a.gameObject.tag == "Track") NotificationCenter.DefaultCenter().PostNotification(this, "BikeExplodeDetected");
    }

    public virtual void Positioning() {
        int carX = 0;
        // Each axis is changed on a copy of localPosition and then written back, because the
        // returned Vector3 is a copy and editing it alone would not move the transform.
        Vector3 localPosition = transform.localPosition;
        float num;
        localPosition.x = num = carX;
        transform.localPosition = localPosition;
        float carY = 2.4f;
        Vector3 localPosition2 = transform.localPosition;
        float num2;
        localPosition2.y = num2 = carY;
        transform.localPosition = localPosition2;
        float carZ = 0.8f;
        Vector3 localPosition3 = transform.localPosition;
        float num3;
        localPosition3.z = num3 = carZ;
        transform.localPosition = localPosition3;
    }

    public virtual void Main() {
    }
}
