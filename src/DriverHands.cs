/*
 * Bends a hand's local angles away from a rest pose each frame, in proportion to the horizontal
 * input axis.
 */
using UnityEngine;
using System;

[Serializable]
public class DriverHands : MonoBehaviour { private float horizontalInput;
private float handOffset;
public Transform hand;
public DriverHands() {
handOffset = -4;
}
public virtual void Update ()
{
	GetInput ();
	Steer ();
}

public virtual void GetInput ()
{
	horizontalInput = Input.GetAxis ("Horizontal");
}

public virtual void Steer ()
{
	Vector3 handAngles = hand.localEulerAngles;
	if (horizontalInput > 0) {
		// At input 1 the hand goes to y -83.96 and z -14.42; at -1 the other branch gives y -53.96
		// and z -18.42. x is reset only at zero input.
		handAngles.y = -68.95984f + (horizontalInput * -15);
		handAngles.z = -12.41766f - (horizontalInput * 2);
		}
	else if (horizontalInput < 0) {
			handAngles.z = -12.41766f + (horizontalInput * 6);
			handAngles.y = -68.95984f - (horizontalInput * 15);
			}
	else {
		handAngles.z = -12.41766f;
		handAngles.y = -68.95984f;
		handAngles.x = 1.164978f;
	}
	hand.localEulerAngles = handAngles;
}
public virtual void Main() {}
}
