/*
 * Shows a best-time readout for the selected track on mid-sized screens. Start places the text and
 * hides it, then waits for a Compare notification carrying a finish time. Compare reads the stored
 * time for that track from PlayerPrefs and displays whichever of the two is lower.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;

[Serializable]
public class BestTime : MonoBehaviour
{
	private int selectedTrack;

	private string trackKey;

	private float trackToSave;

	private float trackToCompare;

	public BestTime()
	{
	}

	public virtual void Start()
	{
		this.TexturePosition();
		this.guiText.text = null;
		this.guiText.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "Compare");
		NotificationCenter.DefaultCenter().AddObserver(this, "Compare");
	}

	public virtual void Refresh()
	{
		this.guiText.text = null;
	}

	public virtual void Compare(Notification notification)
	{
		// notification.data holds the boxed float time.
		this.trackToCompare = RuntimeServices.UnboxSingle(notification.data);
		this.selectedTrack = PlayerPrefs.GetInt("TrackSelected");
		this.trackKey = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Track", this.selectedTrack.ToString()), "BestTime");
		this.guiText.enabled = true;
		if (PlayerPrefs.HasKey(this.trackKey))
		{
			this.trackToSave = PlayerPrefs.GetFloat(this.trackKey);
		}
		else
		{
			// With no stored time, a whole number from 115 to 149 stands in, because the int
			// overload of Random.Range excludes its upper bound.
			this.trackToSave = UnityEngine.Random.Range(115, 150);
		}
		bool flag3 = this.trackToCompare > this.trackToSave;
		if (flag3)
		{
			this.guiText.text = this.trackToSave.ToString();
		}
		else
		{
			this.guiText.text = this.trackToCompare.ToString();
		}
	}

	public virtual void TexturePosition()
	{
		// Only widths above 480 up to 1024 keep this object; BestTimeSmall and BestTimeBig cover
		// widths at or below 480 and above 1024.
		bool flag = Screen.width > 480 && Screen.width <= 1024;
		if (flag)
		{
			this.guiText.enabled = true;
		}
		else
		{
			this.guiText.enabled = false;
			UnityEngine.Object.Destroy(this.gameObject);
		}
		Vector2 pixelOffset = this.guiText.pixelOffset;
		pixelOffset.x = Screen.width / 100f * 50f;
		this.guiText.pixelOffset = pixelOffset;
		Vector2 pixelOffset2 = this.guiText.pixelOffset;
		pixelOffset2.y = Screen.height / 100f * 65.104164f;
		this.guiText.pixelOffset = pixelOffset2;
	}
}
