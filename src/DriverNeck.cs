/*
 * Gives this renderer driver0 0.05 seconds after Start, and again on each ChangeDriverCol
 * notification.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DriverNeck : MonoBehaviour
{
	public Texture driver0;
	
	private Texture _driverText;

	// Use this for initialization
	public virtual IEnumerator Start ()
	{
		// This is set before the observer is added, so no notification can apply an unset texture.
		_driverText = driver0;
		NotificationCenter.DefaultCenter().AddObserver(this,"ChangeDriverCol");
		yield return new WaitForSeconds (0.05f);
		ChangeDriverCol ();
		yield return null;
		
	}
	
	public virtual void ChangeDriverCol ()
	{
		((Renderer)transform.gameObject.renderer).material.mainTexture = _driverText;
	}




}
