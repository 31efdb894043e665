/*
 * Shows the time string carried by BTime notifications on screens wider than 1024 pixels, and
 * destroys its object otherwise. The label stays hidden until the first BTime.
 */
using UnityEngine;

[System.Serializable]
public class YourTimeBig : MonoBehaviour {

private string lastTime;



	public YourTimeBig ()
	{
	}

	public virtual void Start ()
	{
		TexturePosition();
		guiText.text = null;
		guiText.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "BTime");
	}

	public virtual void BTime (Notification theNote)
	{
		guiText.enabled = true;
		// The note data must be a string or null, or the cast throws.
		lastTime = (string)theNote.data;
		guiText.text = lastTime;
	}

	public virtual void TexturePosition ()
	{
		if(Screen.width >  1024)
		{
			guiText.enabled = true;
		}
		else
		{
			guiText.enabled = false;
			Destroy(guiText.gameObject);
		}
		
		// Centred horizontally: width 2048 gives x = 1024.
		float  xPos  = (Screen.width / 100.0f) * 50;
		float  yPos  = Screen.height / 100.0f * 71.614586f;
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPos;
		offset.y = yPos;
		guiText.pixelOffset = offset;
	}
}
