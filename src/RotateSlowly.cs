using UnityEngine;

[System.Serializable]
public class RotateSlowly : MonoBehaviour {
	


	
	// Update is called once per frame
	public virtual void Update ()
	{
		// The object turns 20 degrees a second about y, whatever the frame rate.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y + Time.deltaTime * 20,transform.eulerAngles.z);
	}
}
