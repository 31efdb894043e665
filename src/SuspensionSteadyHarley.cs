/*
 * Each frame, moves this object to the target's world position and then rewrites its local pose.
 * Local z and x are fixed, and the rotation is a fixed 315-degree pitch with no yaw or roll. Only
 * the local y taken from the target's position remains, so the object tracks the target's height
 * at a set depth and angle.
 */
using System;
using UnityEngine;

[Serializable]
public class SuspensionSteadyHarley : MonoBehaviour
{
	public GameObject target;

	public SuspensionSteadyHarley()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		PositionS();
	}

	public virtual void PositionS()
	{
		transform.position = target.transform.position;
		// Multiplying by 0 zeroes local z, so the later addition gives exactly 2.827129.
		float num = transform.localPosition.z * 0f;
		Vector3 localPosition = transform.localPosition;
		localPosition.z = num;
		transform.localPosition = localPosition;
		// Sets local angles to (315, 0, 0) one axis at a time.
		int num2 = 315;
		Vector3 localEulerAngles = transform.localEulerAngles;
		localEulerAngles.x = num2;
		transform.localEulerAngles = localEulerAngles;
		int num3 = 0;
		Vector3 localEulerAngles2 = transform.localEulerAngles;
		localEulerAngles2.y = num3;
		transform.localEulerAngles = localEulerAngles2;
		int num4 = 0;
		Vector3 localEulerAngles3 = transform.localEulerAngles;
		localEulerAngles3.z = num4;
		transform.localEulerAngles = localEulerAngles3;
		float num5 = transform.localPosition.z + 2.827129f;
		Vector3 localPosition2 = transform.localPosition;
		localPosition2.z = num5;
		transform.localPosition = localPosition2;
		int num6 = 0;
		Vector3 localPosition3 = transform.localPosition;
		// Local x is zeroed last, leaving local y as the only coordinate that follows the target.
		localPosition3.x = num6;
		transform.localPosition = localPosition3;
	}

	public virtual void Main()
	{
	}
}
