using UnityEngine;

public class MainMenuLOADING : MonoBehaviour
{
	//Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// This turns z by −1000 degrees per second of frame time. eulerAngles reads back wrapped
		// to 0–360, so the value never grows without limit.
		float z=transform.eulerAngles.z-Time.deltaTime*1000;
		Vector3 angles=transform.eulerAngles;
		angles.z=z;
		transform.eulerAngles=angles;
	}
}
