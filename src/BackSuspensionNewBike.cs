/*
 * Aims this object at the object named RearWheelColliderNew every frame and then fixes its local
 * angles so that only a pitch remains. Start finds the target once, and Update does the aiming and
 * the angle fixes.
 */
using System;
using UnityEngine;

[Serializable]
public class BackSuspensionNewBike : MonoBehaviour
{
	public GameObject rearWheelCollider;
	private Vector3 lookTarget;

	public BackSuspensionNewBike()
	{
	}

	public virtual void Start()
	{
		// Looked up by name once. Update reads its position every frame.
		rearWheelCollider = GameObject.Find("RearWheelColliderNew");
	}

	public virtual void Update()
	{
		// The target's world position is copied into a fresh vector that LookAt then uses.
		lookTarget = new Vector3(rearWheelCollider.transform.position.x, rearWheelCollider.transform.position.y, rearWheelCollider.transform.position.z);
		transform.LookAt(lookTarget);
		int num = 0;
		// After LookAt, local roll and then yaw are zeroed, leaving pitch as the only rotation.
		Vector3 localEulerAngles = transform.localEulerAngles;
		localEulerAngles.z = num;
		transform.localEulerAngles = localEulerAngles;
		int num2 = 0;
		Vector3 localEulerAngles2 = transform.localEulerAngles;
		localEulerAngles2.y = num2;
		transform.localEulerAngles = localEulerAngles2;
		// The pitch is negated and then offset by 20 degrees, so the net pitch is -x + 20. For
		// example, a pitch of 30 ends as -10.
		float num3 = transform.localEulerAngles.x * -1f;
		Vector3 localEulerAngles3 = transform.localEulerAngles;
		localEulerAngles3.x = num3;
		transform.localEulerAngles = localEulerAngles3;
		float num4 = transform.localEulerAngles.x + 20f;
		Vector3 localEulerAngles4 = transform.localEulerAngles;
		localEulerAngles4.x = num4;
		transform.localEulerAngles = localEulerAngles4;
	}

	public virtual void Main()
	{
	}
}
