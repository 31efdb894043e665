/*
 * Paints the enabled renderers under this object with the texture for the saved bike choice, then
 * asks listeners to recolour the driver. Start calls CheckCol first, which picks the texture and
 * posts SetCam with the choice number. Only then does the coroutine paint and, 0.05 seconds later,
 * post ChangeDriverCol.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeBikeColor : MonoBehaviour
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

		CheckCol ();
		StartCoroutine (ChangeBikeCol ());

	}



	public virtual IEnumerator ChangeBikeCol ()
	{
	
			Component[] gms = GetComponentsInChildren (typeof(Renderer));

			for (int i = 0; i < gms.Length; i++) {
				// Renderers that are disabled at this moment keep their previous texture.
				if (((Renderer)gms [i]).enabled == true) {
					((Renderer)gms [i]).material.mainTexture = _bikeText;
				}
			}

		yield return new WaitForSeconds (0.05f);

		NotificationCenter.DefaultCenter ().PostNotification (this, "ChangeDriverCol");
		yield return null;
	}

	public virtual void CheckCol ()
	{
		if (PlayerPrefs.HasKey ("BikeChosen")) {

			// A stored value outside 1 to 4 posts no SetCam and leaves _bikeText unset.
			_bikeChosen = PlayerPrefs.GetInt ("BikeChosen");

			if (_bikeChosen == 1) {
				_bikeText = bike0;
				NotificationCenter.DefaultCenter ().PostNotification (this, "SetCam", 1);
			}
			if (_bikeChosen == 2) {
				_bikeText = bike2;
				NotificationCenter.DefaultCenter ().PostNotification (this, "SetCam", 2);

			}
			if (_bikeChosen == 3) {
				_bikeText = bike3;
				NotificationCenter.DefaultCenter ().PostNotification (this, "SetCam", 3);

			}
			if (_bikeChosen == 4) {
				_bikeText = bike4;
				NotificationCenter.DefaultCenter ().PostNotification (this, "SetCam", 4);

			}


		} else {
			_bikeText = bike0;

		}
	}
}
