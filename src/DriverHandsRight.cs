/*
 * Bends a hand's local angles away from a rest pose each frame, in proportion to the horizontal
 * input axis.
 */
using UnityEngine;
using System;

[Serializable]
public class DriverHandsRight : MonoBehaviour { private float horizontalInput;
private float handOffset;
public Transform hand;
public DriverHandsRight() {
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
		// At input 1 the hand goes to y 54.68 and z 12.87; at -1 it goes to y 84.68 and z 10.87,
		// so z rises for both directions. x is reset only at zero input.
		handAngles.y = 69.6801f + (horizontalInput * -15);
		handAngles.z = 8.872849f + (horizontalInput * 4);
		}
	else if (horizontalInput < 0) {
			handAngles.z = 8.872849f - (horizontalInput * 2);
			handAngles.y = 69.6801f - (horizontalInput * 15);
			}
	else {
		handAngles.y = 69.6801f;
		handAngles.z = 8.872849f;
		handAngles.x = 1.004669f;
	}
	hand.localEulerAngles = handAngles;
}
public virtual void Main() {}
}
