/*
 * Leans the spine about its local x from vertical input delivered by Accelerate and Brakes
 * notifications, around a neutral of 33 with limits of 28 and 38. Jump freezes the lean until
 * NOJump.
 */
using UnityEngine;
using System;

[Serializable]
public class driverSpineControlH : MonoBehaviour { private float verticalInput;
private float jumping;
public Transform spine;
private Vector3 spineAngles;
public driverSpineControlH() {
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
	// Because x is reset to 33 after each Steer, every frame's Steer starts from 33. For the first
	// frame it starts from Start's 19.55035. At a 0.02 s frame the pose is 33.8 with negative
	// input or 32.2 with positive input. The 28 and 38 limits only bind if one step exceeds 5
	// degrees.
	spineAngles.x = 33;
}

public virtual void GetInput ()
{
	verticalInput = Input.GetAxis ("Vertical");
}

public virtual void Steer ()
{
	if (jumping == 0) {
		// Negative input raises x and positive input lowers it, at 40 degrees a second.
		if (verticalInput < 0) {
			spineAngles.x += Time.deltaTime * 40;
			if (spineAngles.x > 38) {
				spineAngles.x = 38;
				}
		}
		if (verticalInput > 0) {
			spineAngles.x -= Time.deltaTime * 40;
			if (spineAngles.x < 28) {
				spineAngles.x = 28;
				}
				}
		if (verticalInput == 0) {
			if (spineAngles.x > 33) {
				spineAngles.x -= Time.deltaTime * 20;
				if (spineAngles.x < 33) {
					spineAngles.x = 33;
				}
			}
			if (spineAngles.x < 33) {
				spineAngles.x += Time.deltaTime * 20;
				if (spineAngles.x > 33) {
					spineAngles.x = 33;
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
