/*
 * Keeps a side-on camera at a fixed x beside the chosen bike, tracking the bike's z and height
 * each physics step at a fixed 270-degree yaw. The bike is picked by name from the BikeChosen
 * preference at Start and from SetCam notifications. SteadyCam freezes the camera, and ResetCam
 * returns it to the start point and resumes tracking.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraEldazaios : MonoBehaviour { private Vector3 currentPosition = Vector3.zero;
private Vector3 lastPosition = Vector3.zero;
private float height = 5.2f;
private float distance = 10.2f;
private float xPosition = 42;
private float zoom;
private GameObject normalBike;
private GameObject newBikes;
private GameObject harleyDavidson;
private GameObject target;
public float damping = 100;
private bool steady;
private int bikeChosen;
public CameraEldazaios() {
damping = 100;
}
public virtual void Start ()
{
	// For the normal bike, this camera looks up NormalBikeNeck rather than NormalBike.
	normalBike = GameObject.Find ("NormalBikeNeck");
	newBikes = GameObject.Find ("NewBikes");
	harleyDavidson = GameObject.Find ("HarleyDavidson");

	NotificationCenter.DefaultCenter().AddObserver(this, "SetCam");
	NotificationCenter.DefaultCenter().AddObserver(this, "ResetCam");
	NotificationCenter.DefaultCenter().AddObserver(this, "SteadyCam");
	Vector3 startPosition = transform.position;
	startPosition.x = 42;
	startPosition.y = 106.2f;
	startPosition.z = 10.2f;
	transform.position = startPosition;
	transform.eulerAngles = new Vector3 (0, 270, 0);
	cam2see ();
	enabled = true;
}

public virtual void FixedUpdate ()
{
	if (!steady) {
		// With damping 100, the factor Time.deltaTime*100 is 2 at a 0.02 step. Lerp clamps it to
		// 1, so the result is the target's position.
		currentPosition = Vector3.Lerp (lastPosition, target.transform.position, (Time.deltaTime * damping));
		// Trace: with the target at (3, 100, 50), the lerp gives (3, 100, 50) and the camera ends
		// at (42, 105.2, 60.2).
		transform.position = currentPosition;
		Vector3 followPosition = transform.position;
		followPosition.x = xPosition;
		followPosition.y = target.transform.position.y + height;
		followPosition.z = transform.position.z + distance;
		transform.position = followPosition;
		// lastPosition only affects the result when Time.deltaTime times damping is below 1, as
		// with a step under 0.01 s at damping 100.
		lastPosition = currentPosition;
		transform.eulerAngles = new Vector3 (0, 270, 0);
	}
}

public virtual void ResetCam ()
{
	Vector3 resetPosition = transform.position;
	resetPosition.x = 42;
	resetPosition.y = 106.2f;
	resetPosition.z = 10.2f;
	transform.position = resetPosition;
	transform.eulerAngles = new Vector3 (0, 270, 0);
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
		// 5 and 6 choose the other bikes and below 5 the normal bike; 7 or above keeps the current
		// target.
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
