/*
 * Small-screen variant of the best-time readout, kept only when the screen is 480 pixels wide or
 * narrower. Compare takes the finish time from the notification and builds the Track<n>BestTime
 * key from TrackSelected. It then shows either the stored time or the new time.
 */
using System;

using UnityEngine;

using Boo.Lang.Runtime;

[Serializable]
public class BestTimeSmall : MonoBehaviour
{
	private int selectedTrack;

	private string trackKey;

	private float trackToSave;

	private float trackToCompare;

	public BestTimeSmall()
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
			// A missing key falls back to a random whole number from 115 to 149, drawn afresh on
			// every Compare, so the shown value can change between calls.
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
		// Destroy takes effect at the end of the frame, so the offset lines below and the rest of
		// Start still run; on a 480x320 screen the offset becomes (240, 208.33).
		if (Screen.width > 480)
		{
			this.guiText.enabled = false;
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			this.guiText.enabled = true;
		}
		Vector2 pixelOffset = this.guiText.pixelOffset;
		pixelOffset.x = Screen.width / 100f * 50f;
		this.guiText.pixelOffset = pixelOffset;
		Vector2 pixelOffset2 = this.guiText.pixelOffset;
		pixelOffset2.y = Screen.height / 100f * 65.104164f;
		this.guiText.pixelOffset = pixelOffset2;
	}
}
