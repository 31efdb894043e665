/*
 * Leans the spine about its local x each frame, within 8 degrees either side of 19.55035. The
 * vertical input comes from Accelerate and Brakes notifications, and Jump freezes the lean until
 * NOJump.
 */
using UnityEngine;
using System;

[Serializable]
public class driverSpineControl : MonoBehaviour { private float verticalInput;
private float jumping;
public Transform spine;
private Vector3 spineAngles;
public driverSpineControl() {
}
public virtual void Start ()
{
	spineAngles = spine.localEulerAngles;
	spineAngles.x = 19.55035f;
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
		// Negative input raises x toward 27.55035 and positive input lowers it toward 11.55035, at
		// 40 degrees a second; this is the opposite direction to the shoulder scripts.
		if (verticalInput < 0) {
			spineAngles.x += Time.deltaTime * 40;
			if (spineAngles.x > 27.55035f) {
				spineAngles.x = 27.55035f;
				}
		}
		if (verticalInput > 0) {
			spineAngles.x -= Time.deltaTime * 40;
			if (spineAngles.x < 11.55035f) {
				spineAngles.x = 11.55035f;
				}
		}
		// With no input, x eases back to 19.55035 at 20 degrees a second and is clamped there;
		// from 27.55035 this takes 0.4 s.
		if (verticalInput == 0) {
			if (spineAngles.x > 19.55035f) {
				spineAngles.x -= Time.deltaTime * 20;
				if (spineAngles.x < 19.55035f) {
					spineAngles.x = 19.55035f;
				}
			}
			if (spineAngles.x < 19.55035f) {
				spineAngles.x += Time.deltaTime * 20;
				if (spineAngles.x > 19.55035f) {
					spineAngles.x = 19.55035f;
				}
				}
		}
	}
	// This is written every frame, including while jumping.
	spine.localEulerAngles = spineAngles;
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
