using System;
using UnityEngine;

/// <summary>
/// One wheel of a bike, as NewBikeSc and NewBikeScHarley set it up and read it each frame: the
/// collider, the wheel transform and its rendered child, whether it steers (front) or drives
/// (rear), and the ground-contact velocity in world and in wheel space.
/// </summary>
[Serializable]
public class Wheel
{
	public WheelCollider cu;
	public Transform ࠁ;
	public Transform cv;
	public bool cw;
	public bool ࡦ;
	public Vector3 da;
	public Vector3 db;
}
