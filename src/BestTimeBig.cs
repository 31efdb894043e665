/*
 * Big-screen variant of the best-time readout, kept only when the screen is wider than 1024
 * pixels. After Start has hidden the text, a Compare notification with a finish time makes it show
 * a time built from that value and the track's stored time, as in BestTime.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;

[Serializable]
public class BestTimeBig : MonoBehaviour
{
	private int selectedTrack;

	private string trackKey;

	private float trackToSave;

	private float trackToCompare;

	public BestTimeBig()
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

	public virtual void Compare(Notification notification)
	{
		// notification.data holds the boxed float time; the lower of it and the stored time is
		// shown.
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
			this.trackToSave = UnityEngine.Random.Range(115, 150);
		}
		// When the two times are equal the new time is shown; Compare only reads PlayerPrefs and
		// writes nothing back.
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
		if (Screen.width > 1024)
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
		// The text sits at 66.40625 percent of screen height, a little higher than in the other
		// two variants; on a 1280x800 screen the offset is (640, 531.25).
		pixelOffset2.y = Screen.height / 100f * 66.40625f;
		this.guiText.pixelOffset = pixelOffset2;
	}
}
