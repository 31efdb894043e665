/*
 * Each frame, this object copies rotationSource's rotation and sets its local height to
 * heightSource's local height plus a fixed 0.3955307 offset.
 */
using System;
using UnityEngine;

[Serializable]
public class BackWheelFollowScriptNewBike : MonoBehaviour
{
	public GameObject rotationSource;
	public GameObject heightSource;

	public BackWheelFollowScriptNewBike()
	{
	}

	public virtual void Update()
	{
		transform.rotation = rotationSource.transform.rotation;
		float num = heightSource.transform.localPosition.y + 0.3955307f;
		Vector3 localPosition = transform.localPosition;
		localPosition.y = num;
		transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}
}
