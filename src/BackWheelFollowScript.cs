/*
 * Each frame copies the world rotation of WheelRL.2Org and keeps this object at a fixed height
 * above DiscBrakeRLOrg; Start looks both up once by name.
 */
using UnityEngine;

[System.Serializable]
public class BackWheelFollowScript : MonoBehaviour {

	private GameObject wheelOff;
	private GameObject discBrakeOff;

	// Use this for initialization
	public virtual void Start () {
	
		wheelOff = GameObject.Find ("WheelRL.2Org");
		discBrakeOff = GameObject.Find ("DiscBrakeRLOrg");
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		transform.rotation = wheelOff.transform.rotation;
		Vector3 position = transform.localPosition;
		// Only y follows the brake; local x and z keep their own values.
		position.y = discBrakeOff.transform.localPosition.y + 0.3955307f;
		transform.localPosition = position;


	}
}
