/*
 * Shows a cyan "TIMER:" label only on screens wider than 1024 pixels, other than exactly 1136, and
 * destroys its object otherwise. After PlayGame, Refresh hides the label and ResumePauseSession
 * shows it again.
 */
using UnityEngine;

[System.Serializable]
public class LabelColBig : MonoBehaviour {

private bool Gameplay;



	public LabelColBig ()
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
			guiText.enabled = false;
			// Destroy is deferred to the end of the frame, so the offset below is still applied to
			// this label.
			Destroy(guiText.gameObject);
		}
		else
		{
			if(Screen.width > 1024)
			{
				guiText.enabled = true;
			}
			else
			{
				guiText.enabled = false;
				Destroy(guiText.gameObject);
			}
		}
		
		// Integer division truncates before scaling: width 2048 gives 20 * 4 = 80, and height 1536
		// gives 1536 - 15 * 5 = 1461.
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
