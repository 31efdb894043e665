/*
 * Aims this part at the object named RearWheelOrg every frame; Start looks that object up once by
 * name, so it must exist by then, and sets local yaw to 180.
 */
using UnityEngine;

[System.Serializable]
public class BackSuspensionRear : MonoBehaviour {
	
	public GameObject rearWheel;
	private Vector3 temp;
	
	// Use this for initialization
	public virtual void Start () {
		
		rearWheel = GameObject.Find ("RearWheelOrg");
		Vector3 angles = transform.localEulerAngles;
		angles.y = 180;
		transform.localEulerAngles = angles;
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		temp = new Vector3 (rearWheel.transform.position.x,rearWheel.transform.position.y,rearWheel.transform.position.z);
		transform.LookAt(temp);
		Vector3 angles = transform.localEulerAngles;
		angles.z = 0;
		transform.localEulerAngles = angles;
		// The angles are read back after the roll write, so the 12 degree pitch offset applies to
		// what Unity returns.
		angles = transform.localEulerAngles;
		angles.x -= 12;
		transform.localEulerAngles = angles;
	}
}
