/*
 * Follows one of three bike objects, found by name, from a fixed offset and widens the field of
 * view with speed. The target comes from the saved BikeChosen preference at Start and later from
 * SetCam notifications. SteadyCam freezes the camera, and ResetCam moves it to a fixed point.
 * Start relies on cam2see having set the target before it reads the opening position.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraEldaza : MonoBehaviour { private Vector3 offset = Vector3.zero;
private Vector3 lastPosition = Vector3.zero;
private Vector3 wantedPosition = Vector3.zero;
private Vector3 smoothPosition = Vector3.zero;
private Vector3 lookPosition = Vector3.zero;
private float damping;
public float height = 4;
public float distance = 11;
public float rotationDamping = 25;
public float heightDamping = 25;
private float speedFactor;
private RaycastHit hit;
private float zoom;
private int bikeChosen;
private bool steady;
private GameObject target;
private GameObject normalBike;
private GameObject newBikes;
private GameObject harleyDavidson;
public CameraEldaza() {
hit = new RaycastHit();
}
public virtual void Start ()
{
	normalBike = GameObject.Find ("NormalBike");
	newBikes = GameObject.Find ("NewBikes");
	harleyDavidson = GameObject.Find ("HarleyDavidson");

	NotificationCenter.DefaultCenter().AddObserver(this, "SetCam");
	NotificationCenter.DefaultCenter().AddObserver(this, "ResetCam");
	NotificationCenter.DefaultCenter().AddObserver(this, "SteadyCam");
	cam2see ();
	Vector3 startPosition = transform.position;
	startPosition.x = 0;
	startPosition.y = (target.transform.position.y + height);
	startPosition.z = (target.transform.position.z - distance);
	transform.position = startPosition;
	transform.eulerAngles = Vector3.zero;
	Vector3 startAngles = transform.eulerAngles;
	startAngles.x = 6;
	transform.eulerAngles = startAngles;
}

public virtual void FixedUpdate ()
{
	// While steady is set, the position and field of view stay as they were.
	if (!steady) {
		// At a root rigidbody speed of 35, speedFactor is 0.5, which gives a field of view of 63.5
		// and damping of 7.0. Speeds of 70 or more reach the ends, 72 and 6.5.
		speedFactor = Mathf.Clamp01 (target.transform.root.rigidbody.velocity.magnitude / 70);
		camera.fieldOfView = Mathf.Lerp (55, 72, speedFactor);
		damping = Mathf.Lerp (7.5f, 6.5f, speedFactor);
		wantedPosition.x = target.transform.position.x;
		// Height comes from the target's local y, while x and z use world coordinates. Rotation is
		// never set here, so the angle from Start or ResetCam stays.
		wantedPosition.y = target.transform.localPosition.y + height;
		wantedPosition.z = target.transform.position.z - distance;
		transform.position = wantedPosition;
	}
}

/// <summary>
/// Flipping enabled stops or resumes FixedUpdate, and with it the following.
/// </summary>
public virtual void ChangeCam ()
{
	if (!enabled) {
		enabled = true;
	}
	else {
		enabled = false;
	}
}

public virtual void LoopAlert ()
{
	if (enabled) {
		enabled = false;
	}
}

public virtual void ResetCam ()
{
	Vector3 resetPosition = transform.position;
	resetPosition.x = 42;
	resetPosition.y = 106.2f;
	resetPosition.z = 10.2f;
	transform.position = resetPosition;
	// Reset gives the camera Start's angle and clears steady, so following resumes.
	transform.eulerAngles = new Vector3 (6, 0, 0);
	steady = false;
}

public virtual void SteadyCam ()
{
	steady = true;
}

public virtual void cam2see ()
{
	if (PlayerPrefs.HasKey ("BikeChosen")) {
		bikeChosen = PlayerPrefs.GetInt ("BikeChosen");
		// 5 and 6 pick the other two bikes and anything below 5 picks the normal bike. 7 or above
		// leaves target unchanged.
		if (bikeChosen == 5) {
			target = newBikes;
		}
		if (bikeChosen == 6) {
			target = harleyDavidson;
		}
		if (bikeChosen<5) {
			target = normalBike;
		}
	}
}

public virtual void SetCam (Notification notification)
{
	// notification.data must hold a boxed int; the mapping below matches cam2see.
	bikeChosen = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
	if (bikeChosen == 5) {
		target = newBikes;
	}
	if (bikeChosen == 6) {
		target = harleyDavidson;
	}
	if (bikeChosen<5) {
		target = normalBike;
	}
}
public virtual void Main() {}
}
