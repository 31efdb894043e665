/*
 * Shows the time string carried by BTime notifications only on screens 480 pixels wide or less,
 * and destroys its object on wider ones. The label stays hidden until the first BTime.
 */
using UnityEngine;

[System.Serializable]
public class YourTimeSmall : MonoBehaviour {

private string lastTime;



	public YourTimeSmall ()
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
		if(Screen.width >  480)
		{
			guiText.enabled = false;
			Destroy(guiText.gameObject);
		}
		else
		{
			guiText.enabled = true;
		}
		
		// Centred horizontally: width 480 gives x = 240.
		float  xPos  = (Screen.width / 100.0f) * 50;
		float  yPos  = Screen.height / 100.0f * 71.614586f;
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPos;
		offset.y = yPos;
		guiText.pixelOffset = offset;
	}
}
