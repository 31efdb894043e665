/*
 * Gives this renderer the driver0 texture 0.1 seconds after Start and again on every
 * ChangeDriverCol notification.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeDriverColorHelmet : MonoBehaviour
{
	public Texture driver0;

	private Texture _driverText;
	private int _driverChosen;
	



	
	// Use this for initialization
	public virtual IEnumerator Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"ChangeDriverCol");
		// This waits twice as long as the other driver parts do before their first repaint.
		yield return new WaitForSeconds (0.1f);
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
		// The saved choice is checked, but both branches use driver0.
		if (PlayerPrefs.HasKey ("DriverChosen")) {
			
				_driverText = driver0;
			
			
			
		} else {
			
			_driverText = driver0;
			
		}
	}









}
