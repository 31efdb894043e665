/*
 * Each frame, makes this object copy the rotation of WheelFL.2Org and sit 0.4 above DiscBrakeFLOrg
 * in local y. Jump and NOJump notifications both set its local z to 1.94.
 */
using UnityEngine;
using System;

[Serializable]
public class FrontWheelFollowScript : MonoBehaviour { private GameObject wheel;
private GameObject discBrake;
public FrontWheelFollowScript() {
}
public virtual void Start ()
{
	wheel = GameObject.Find ("WheelFL.2Org");
	discBrake = GameObject.Find ("DiscBrakeFLOrg");
	NotificationCenter.DefaultCenter().AddObserver(this, "Jump");
	NotificationCenter.DefaultCenter().AddObserver(this, "NOJump");
}

public virtual void Update ()
{
	transform.rotation = wheel.transform.rotation;
	
	float followY = discBrake.transform.localPosition.y + 0.4f;
	Vector3 followPosition = transform.localPosition;
	followPosition.y = followY;
	transform.localPosition = followPosition;
}

public virtual void Jump ()
{

	float jumpZ = 1.94f;
	Vector3 jumpPosition = transform.localPosition;
	jumpPosition.z = jumpZ;
	transform.localPosition = jumpPosition;
	
	// This y lasts only until the next Update, which sets y from the disc brake again.
	float jumpY = 0.28f;
	Vector3 liftPosition = transform.localPosition;
	liftPosition.y = jumpY;
	transform.localPosition = liftPosition;
}

public virtual void NOJump ()
{
	float restZ = 1.94f;
	Vector3 restPosition = transform.localPosition;
	restPosition.z = restZ;
	transform.localPosition = restPosition;
}
public virtual void Main() {}
}
