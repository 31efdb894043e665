/*
 * Each frame, sets the local yaw of the steering wheel's parent to steerInput scaled by
 * steerAngle.
 */
using UnityEngine;
using System;

[Serializable]
public class SteeringRotation : MonoBehaviour { private float steerInput;
private float steerAngle;
public Transform steeringWheel;
public SteeringRotation() {
steerAngle = 10;
}
public virtual void Update ()
{
	Steer ();
}

public virtual void Steer ()
{
	Vector3 parentAngles = steeringWheel.parent.localEulerAngles;
	// With steerAngle 10, a steerInput of -0.5 gives -5 degrees; x and z keep their read-back
	// values.
	parentAngles.y = steerInput * steerAngle;
	steeringWheel.parent.localEulerAngles = parentAngles;
}
public virtual void Main() {}
}
