/*
 * On a Crash notification, gives this object's material the driver texture for the saved
 * DriverChosen value: 1 gives driver0, 2 driver1, 3 driver2 and 4 driver3.
 */
using UnityEngine;

[System.Serializable]
public class ChangeDriverColor1 : MonoBehaviour
{
	
	public Texture driver0;
	public Texture driver1;
	public Texture driver2;
	public Texture driver3;
	private Texture _driverText;
	private int _driverChosen;
	// Use this for initialization
	public virtual void Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"Crash");
	}
	
	public virtual void Crash ()
	{
		
		CheckCol ();
		((Renderer)transform.gameObject.renderer).material.mainTexture = _driverText;
	}
	
	
	
	
	public virtual void CheckCol ()
	{
		// With no saved key, driver0 is used; a stored value outside 1 to 4 keeps whatever texture
		// an earlier call chose, or none.
		if (PlayerPrefs.HasKey ("DriverChosen")) {
			
			_driverChosen = PlayerPrefs.GetInt ("DriverChosen");
			
			if (_driverChosen == 1) {
				_driverText = driver0;
				
			}
			if (_driverChosen == 2) {
				_driverText = driver1;
				
			}
			if (_driverChosen == 3) {
				_driverText = driver2;
				
			}
			if (_driverChosen == 4) {
				_driverText = driver3;
			}	
			
			
		} else {
			_driverText = driver0;
			
		}
	}
}
