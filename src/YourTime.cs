/*
 * Shows the time string carried by BTime notifications on screens 481 to 1024 pixels wide, and
 * destroys its object at other widths. The text stays hidden and empty until the first BTime
 * arrives.
 */
using UnityEngine;

[System.Serializable]
public class YourTime : MonoBehaviour {

private string lastTime;



	public YourTime ()
	{
	}

	public virtual void Start ()
	{
		TexturePosition();
		guiText.text = null;
		guiText.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "BTime");
		NotificationCenter.DefaultCenter().AddObserver(this, "BTime");
	}

	public virtual void BTime (Notification theNote)
	{
		guiText.enabled = true;
		// The cast needs the note data to be a string or null. A null leaves the label empty.
		lastTime = (string)theNote.data;
		guiText.text = lastTime;
	}

	public virtual void TexturePosition ()
	{
		if((Screen.width >  480) && (Screen.width <=  1024))
		{
			guiText.enabled = true;
		}
		else
		{
			guiText.enabled = false;
			Destroy(guiText.gameObject);
		}
		
		float  xPos  = (Screen.width / 100.0f) * 50;
		// The vertical position is a fixed fraction of screen height, so height 1000 gives 716.15.
		float  yPos  = Screen.height / 100.0f * 71.614586f;
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPos;
		offset.y = yPos;
		guiText.pixelOffset = offset;
	}
}
