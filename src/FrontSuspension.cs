/*
 * Each frame, pins this object to the position of the FrontWheelOrg object, except along its own
 * local z.
 */
using UnityEngine;
using System;

[Serializable]
public class FrontSuspension : MonoBehaviour { private GameObject frontWheel;
public FrontSuspension() {
}
public virtual void Start ()
{
	frontWheel = GameObject.Find ("FrontWheelOrg");
}

public virtual void Update ()
{
	PositionS ();
}

public virtual void PositionS ()
{
	transform.position = frontWheel.transform.position;
	float flatZ = (transform.localPosition.z * 0);
	Vector3 flatPosition = transform.localPosition;
	flatPosition.z = flatZ;
	transform.localPosition = flatPosition;
	// z was just zeroed, so the result is a local z of -1.067679 wherever the wheel is.
	float offsetZ = transform.localPosition.z - 1.067679f;
	Vector3 offsetPosition = transform.localPosition;
	offsetPosition.z = offsetZ;
	transform.localPosition = offsetPosition;
}
public virtual void Main() {}
}
