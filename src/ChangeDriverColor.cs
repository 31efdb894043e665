/*
 * Gives this renderer the driver0 texture 0.05 seconds after Start, and again whenever a
 * ChangeDriverCol notification is posted.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeDriverColor : MonoBehaviour
{
	public Texture driver0;
	 
	private Texture _driverText;
	private int _driverChosen;


	// Use this for initialization
	public virtual IEnumerator Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"ChangeDriverCol");
		yield return new WaitForSeconds (0.05f);
		ChangeDriverCol ();
		yield return null;
	
	}
	
	public virtual void ChangeDriverCol ()
	{
		CheckCol();
		((Renderer)transform.gameObject.renderer).material.mainTexture = _driverText;
	}

	public virtual void CheckCol ()
	{
		// Both branches choose driver0, so the saved DriverChosen value has no effect here.
		if (PlayerPrefs.HasKey ("DriverChosen")) {

				_driverText = driver0;
				
			

		} else {
			_driverText = driver0;
			
		}
	}






}
