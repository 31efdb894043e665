/*
 * Each frame, turns the parent of the cube about its local y in proportion to the horizontal input
 * axis.
 */
using UnityEngine;
using System;

[Serializable]
public class cubeRotate : MonoBehaviour { public float horizontalInput;
public float rotationAmount;
public Transform cube;
public cubeRotate() {
rotationAmount = 10;
}
public virtual void Start ()
{

}

public virtual void Update ()
{
	GetInput ();
	Vector3 parentAngles = cube.parent.localEulerAngles;
	// The yaw is set, not added, so with rotationAmount 10 an input of 0.5 holds 5 degrees and
	// releasing the input returns it to 0.
	parentAngles.y = horizontalInput * rotationAmount;
	cube.parent.localEulerAngles = parentAngles;
}

public virtual void GetInput ()
{
	horizontalInput = Input.GetAxis ("Horizontal");
}
public virtual void Main() {}
}
