/*
 * When a Crash notification arrives, gives this object's own material the texture for the saved
 * bike choice, or destroys the whole object if that choice is 5 or higher.
 */
using UnityEngine;

[System.Serializable]
public class ChangeBikeColor1 : MonoBehaviour
{

	public Texture bike0;
	public Texture bike2;
	public Texture bike3;
	public Texture bike4;
	private Texture _bikeText;
	private int _bikeChosen;
	// Use this for initialization
	public virtual void Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"Crash");
	}
	
	public virtual void Crash ()
	{

		CheckCol ();
		((Renderer)transform.gameObject.renderer).material.mainTexture = _bikeText;
	}

	


	public virtual void CheckCol ()
	{
		if (PlayerPrefs.HasKey ("BikeChosen")) {
			
			_bikeChosen = PlayerPrefs.GetInt ("BikeChosen");
			
			if (_bikeChosen == 1) {
				_bikeText = bike0;
				
			}
			if (_bikeChosen == 2) {
				_bikeText = bike2;
				
			}
			if (_bikeChosen == 3) {
				_bikeText = bike3;
				
			}
			if (_bikeChosen == 4) {
				_bikeText = bike4;
			}	
			// Object.Destroy takes effect after the current frame's updates, so Crash still writes
			// the current _bikeText to the renderer first.
			if (_bikeChosen >=5) {
				destroy();
			}	
				
			
		} else {
			_bikeText = bike0;
			
		}
	}

	public virtual void destroy ()
	{
		Object.Destroy(this.gameObject);
	}
}
