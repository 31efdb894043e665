using UnityEngine;

[System.Serializable]
public class RotateSlowlyCamera : MonoBehaviour {
	
	
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// The object turns 6.2 degrees a second about y.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y + Time.deltaTime * 6.2f,transform.eulerAngles.z);
	}
}
