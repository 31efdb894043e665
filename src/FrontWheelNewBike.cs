/*
 * Makes this wheel object follow rotationSource's rotation and heightSource's local height, offset
 * by 0.4. It also listens for the Jump and NOJump notifications that NewBikeScHarley posts per
 * wheel each physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class FrontWheelNewBike : MonoBehaviour
{
	public GameObject rotationSource;
	public GameObject heightSource;

	public FrontWheelNewBike()
	{
	}

	public virtual void Start()
	{
		// CalculateState in NewBikeScHarley posts these names for airborne and grounded wheels.
		NotificationCenter.DefaultCenter().AddObserver(this, "Jump");
		NotificationCenter.DefaultCenter().AddObserver(this, "NOJump");
	}

	public virtual void Update()
	{
		transform.rotation = rotationSource.transform.rotation;
		float num = heightSource.transform.localPosition.y + 0.4f;
		Vector3 localPosition = transform.localPosition;
		localPosition.y = num;
		transform.localPosition = localPosition;
	}

	/// <summary>
	/// Jump sets local z to 2.
	/// </summary>
	public virtual void Jump()
	{
		float num = 2f;
		Vector3 localPosition = transform.localPosition;
		localPosition.z = num;
		transform.localPosition = localPosition;
	}

	public virtual void NOJump()
	{
		// NOJump sets the same local z of 2 as Jump, so the two messages leave the same position.
		float num = 2f;
		Vector3 localPosition = transform.localPosition;
		localPosition.z = num;
		transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}
}
