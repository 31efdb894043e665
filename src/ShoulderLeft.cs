/*
 * Tilts a shoulder about its local x each frame. The vertical input comes from Accelerate and
 * Brakes notifications, and Jump freezes the tilt until NOJump.
 */
using UnityEngine;
using System;

[Serializable]
public class ShoulderLeft : MonoBehaviour { private float verticalInput;
private float jumping;
public Transform shoulder;
private Vector3 shoulderAngles;
public ShoulderLeft() {
}
public virtual void Start ()
{
	// y and z keep the starting pose, and x starts at 0.
	shoulderAngles = shoulder.localEulerAngles;
	shoulderAngles.x = 0;
	NotificationCenter.DefaultCenter().AddObserver(this, "Accelerate");
	NotificationCenter.DefaultCenter().AddObserver(this, "Brakes");
	NotificationCenter.DefaultCenter().AddObserver(this, "Jump");
	NotificationCenter.DefaultCenter().AddObserver(this, "NOJump");
}

public virtual void Update ()
{
	Steer ();
}

public virtual void GetInput ()
{
	verticalInput = Input.GetAxis ("Vertical");
}

public virtual void Steer ()
{
	if (jumping == 0) {
		// Only the sign of the input matters. Positive raises x by 40 degrees a second up to 8 and
		// negative lowers it to -8, so 0.1 s from 0 reaches 4.
		if (verticalInput > 0) {
			shoulderAngles.x += Time.deltaTime * 40;
			if (shoulderAngles.x > 8) {
				shoulderAngles.x = 8;
				}
				}
		if (verticalInput < 0) {
			shoulderAngles.x -= Time.deltaTime * 40;
			if (shoulderAngles.x < -8) {
				shoulderAngles.x = -8;
				}
		}
		// With no input, x returns toward 0 at 20 degrees a second and is clamped so it stops at
		// 0; from 8 this takes 0.4 s.
		if (verticalInput == 0) {
			if (shoulderAngles.x > 0) {
				shoulderAngles.x -= Time.deltaTime * 20;
				if (shoulderAngles.x < 0) {
					shoulderAngles.x = 0;
				}
			}
			if (shoulderAngles.x < 0) {
				shoulderAngles.x += Time.deltaTime * 20;
				if (shoulderAngles.x > 0) {
					shoulderAngles.x = 0;
				}
				}
		}
	}
	// This runs even while jumping, so the held angle is still written each frame.
	shoulder.localEulerAngles = shoulderAngles;
}

public virtual void Accelerate (Notification notification)
{
	verticalInput = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(notification.data);
}

public virtual void Brakes (Notification notification)
{
	verticalInput = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(notification.data);
}

public virtual void Jump ()
{
	jumping = 1.0f;
}

public virtual void NOJump ()
{
	jumping = 0;
}
public virtual void Main() {}
}
