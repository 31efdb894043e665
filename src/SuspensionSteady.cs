/*
 * Each frame, snaps this object to the world position of the object named "FrontWheelNew", then
 * fixes its local pose.
 */
using System;
using UnityEngine;

[Serializable]
public class SuspensionSteady : MonoBehaviour {
    private GameObject frontWheel;
    public virtual void Start() {
        frontWheel = UnityEngine.GameObject.Find("FrontWheelNew");
    }
    public virtual void Update() {
        PositionS();
    }
    public virtual void PositionS() {
        transform.position = frontWheel.transform.position;
        // Local z is zeroed, then the angles are set to (0, 270, 340). After that z becomes
        // -1.026, y is lowered by 0.0685 from the followed height, and x becomes 0. The end result
        // is a local position of (0, followed y - 0.0685, -1.026).
        float zValue = transform.localPosition.z * 0; Vector3 localPosition = transform.localPosition; localPosition.z = zValue; transform.localPosition = localPosition;
        int xAngle = 0; Vector3 localEulerAngles = transform.localEulerAngles; localEulerAngles.x = xAngle; transform.localEulerAngles = localEulerAngles;
        int yAngle = 270; Vector3 localEulerAngles1 = transform.localEulerAngles; localEulerAngles1.y = yAngle; transform.localEulerAngles = localEulerAngles1;
        int zAngle = 340; Vector3 localEulerAngles2 = transform.localEulerAngles; localEulerAngles2.z = zAngle; transform.localEulerAngles = localEulerAngles2;
        float zOffset = transform.localPosition.z - 1.026f; Vector3 localPosition1 = transform.localPosition; localPosition1.z = zOffset; transform.localPosition = localPosition1;
        float yOffset = transform.localPosition.y - 0.0685f; Vector3 localPosition2 = transform.localPosition; localPosition2.y = yOffset; transform.localPosition = localPosition2;
        float xValue = 0; Vector3 localPosition3 = transform.localPosition; localPosition3.x = xValue; transform.localPosition = localPosition3;
    }
    public virtual void Main() {
    }
}
