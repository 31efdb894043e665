/*
 * Each frame, eases the camera toward a point behind and above the target, measured in the
 * target's own frame, and turns it to face the target either smoothly or at once.
 */
using UnityEngine;
using System;

[Serializable]
public class Cameraiosimproved : MonoBehaviour { public Transform target;
public float distance = 3;
public float height = 3;
public float damping = 5;
public bool smoothRotation = true;
public float rotationDamping = 10;
public Cameraiosimproved() {
distance = 3.0f;
height = 3.0f;
damping = 5.0f;
smoothRotation = true;
rotationDamping = 10.0f;
}
public virtual void Start ()
{
}

public virtual void Update ()
{
	Vector3 wantedPosition = target.TransformPoint(0, height, -distance);
	// With damping 5 at 60 frames per second, the camera closes about 8% of the remaining gap each
	// frame.
	transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);
	if(smoothRotation){
	Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
	transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
	}else 
	transform.LookAt(target, target.up);
}
public virtual void Main() {}
}
