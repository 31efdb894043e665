/*
 * Shows a cyan "TIMER:" label on screens 481 to 1024 pixels wide or exactly 1136 wide, and
 * destroys its object at any other width. After PlayGame, a Refresh notification hides the label
 * and ResumePauseSession shows it again.
 */
using UnityEngine;

[System.Serializable]
public class LabelCol : MonoBehaviour {

private bool Gameplay;



	public LabelCol ()
	{
	}

	public virtual void Start ()
	{
		guiText.material.color = Color.cyan;
		TexturePosition();
		guiText.enabled = true;
		guiText.text = "TIMER:";
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this, "ResumePauseSession");
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayGame");
		Gameplay = false;
	}

	public virtual void TexturePosition ()
	{
		if(Screen.width ==  1136)
		{
			guiText.enabled = true;
		}
		else
		{
			if((Screen.width >  480) && (Screen.width <=  1024))
			{
				guiText.enabled = true;
			}
			else
			{
				// Destroy takes effect at the end of the frame, so the positioning code below
				// still runs.
				guiText.enabled = false;
				Destroy(guiText.gameObject);
			}
		}
		
		// Integer division truncates before scaling: width 1024 gives 10 * 4 = 40, and height 768
		// gives 768 - 7 * 5 = 733.
		int  xPos  = (int)(Screen.width / 100) * 4;
		int  yPos  = Screen.height - Screen.height / 100 * 5;
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPos;
		offset.y = yPos;
		guiText.pixelOffset = offset;
	}

	public virtual void Refresh ()
	{
		if(Gameplay)
		{
			// Before PlayGame, Refresh leaves the label visible.
			guiText.enabled = false;
		}
	}

	public virtual void ResumePauseSession ()
	{
		guiText.enabled = true;
	}

	public virtual void PlayGame ()
	{
		Gameplay = true;
	}
}
