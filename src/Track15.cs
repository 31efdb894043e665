/*
 * Runs a fade-in, slide and fade-out cycle for a single track image driven by NotificationCenter
 * messages. Move notifications carry the target x: a positive value fades the image in to alpha
 * 0.5, and zero fades it out and disables it. After the fade-in, Update calls Movement every frame
 * until the image has slid at 250 pixels per second and snapped onto the target. Movement then
 * posts "WorkingT" with the track number that CountT delivered. Whether the open or locked texture
 * shows follows the "Track14" preference, polled every second.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Track15 : MonoBehaviour
{
	/// <summary>
	/// Destination x taken from the last move notification; zero means hide.
	/// </summary>
	private float ActualPosition;

	private bool ScrollDown;

	private bool ScrollUp;

	/// <summary>
	/// Turned on when the fade-in finishes, and off when the slide ends or the track is unchanged.
	/// </summary>
	private bool Movementg;

	/// <summary>
	/// Position reached by the previous Movement step, compared against the destination.
	/// </summary>
	private float PastPosition;

	private int Track;

	/// <summary>
	/// Track number at which the last slide completed; starts at 1.
	/// </summary>
	private int PastTrack;

	private float T_Out;

	public Texture2D opentrack;

	public Texture2D closetrack;

	public Track15()
	{
	}

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI15");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI15");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		PastTrack = 1;
		ActualPosition = 0f;
		// Reads the inset after it has been laid out, so slides begin from the real position.
		PastPosition = guiTexture.pixelInset.x;
		guiTexture.enabled = false;
		LockedImage();
		// Polls the preference every second, starting one second after Start.
		InvokeRepeating("LockedImage", 1f, 1f);
	}

	public virtual void Update()
	{
		if (ScrollDown)
		{
			if (guiTexture.color.a > 0f)
			{
				// Alpha falls at 0.5 per second, so the fade from 0.5 lasts about a second.
				float value = guiTexture.color.a - 0.5f * Time.deltaTime;
				Color color = guiTexture.color;
				color.a = value;
				guiTexture.color = color;
			}
			else if (guiTexture.color.a <= 0f)
			{
				ScrollDown = false;
				int value2 = 0;
				Color color2 = guiTexture.color;
				color2.a = value2;
				guiTexture.color = color2;
				// Disabling here routes the next positive target through the branch that resets
				// alpha to 0.
				guiTexture.enabled = false;
			}
		}
		if (ScrollUp)
		{
			if (guiTexture.color.a < 0.5f)
			{
				float value3 = guiTexture.color.a + 0.5f * Time.deltaTime;
				Color color3 = guiTexture.color;
				color3.a = value3;
				guiTexture.color = color3;
			}
			else if (guiTexture.color.a >= 0.5f)
			{
				// Fixes alpha at 0.5 after a possible overshoot and begins the slide.
				float value4 = 0.5f;
				Color color4 = guiTexture.color;
				color4.a = value4;
				guiTexture.color = color4;
				Movementg = true;
				ScrollUp = false;
			}
		}
		if (Movementg)
		{
			Movement();
		}
	}

	public virtual void LockedImage()
	{
		// An unset key reads as 0, which shows the locked texture.
		if (PlayerPrefs.GetInt("Track14") == 1)
		{
			guiTexture.texture = opentrack;
		}
		else
		{
			guiTexture.texture = closetrack;
		}
	}

	public virtual void TexturePosition()
	{
		// For width 1024: 1024 - (140 + 204.8) = 679.2, putting the box's right side 140 pixels
		// from the screen edge.
		float value = (float)Screen.width - ((float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 20f);
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = value;
		guiTexture.pixelInset = pixelInset;
		// For height 768 this comes to about 200 pixels.
		float value2 = (float)Screen.height / 100f * 26.041666f;
		Rect pixelInset2 = guiTexture.pixelInset;
		pixelInset2.y = value2;
		guiTexture.pixelInset = pixelInset2;
		float value3 = (float)Screen.width / 100f * 20f;
		Rect pixelInset3 = guiTexture.pixelInset;
		pixelInset3.width = value3;
		guiTexture.pixelInset = pixelInset3;
		float value4 = (float)Screen.height / 100f * 20f;
		Rect pixelInset4 = guiTexture.pixelInset;
		pixelInset4.height = value4;
		guiTexture.pixelInset = pixelInset4;
	}

	public virtual void MoveBackTrackI15(Notification n)
	{
		bool flag = true;
		// Assigned before validation, so a negative value still changes the target Movement uses.
		ActualPosition = RuntimeServices.UnboxSingle(n.data);
		// Zero asks for a fade-out, which starts only if the image is visible.
		if (ActualPosition == 0)
		{
			if (guiTexture.color.a > 0f)
			{
				ScrollDown = true;
				ScrollUp = false;
			}
		}
		else
		{
			if (ActualPosition <= 0)
			{
				return;
			}
			if (!guiTexture.enabled)
			{
				// Starting from alpha 0 makes the fade-in run its full length.
				guiTexture.enabled = true;
				int value = 0;
				Color color = guiTexture.color;
				color.a = value;
				guiTexture.color = color;
				ScrollUp = true;
			}
			else if (guiTexture.enabled == flag)
			{
				// Visible already: a fade-out in progress turns back into a fade-in.
				ScrollUp = true;
				ScrollDown = false;
			}
		}
	}

	public virtual void MoveAheadTrackI15(Notification n)
	{
		bool flag = true;
		// Same logic as MoveBackTrackI15, under a different event name.
		ActualPosition = RuntimeServices.UnboxSingle(n.data);
		if (ActualPosition == 0)
		{
			if (guiTexture.color.a > 0f)
			{
				ScrollDown = true;
				ScrollUp = false;
			}
		}
		else
		{
			if (ActualPosition <= 0)
			{
				return;
			}
			if (!guiTexture.enabled)
			{
				guiTexture.enabled = true;
				int value = 0;
				Color color = guiTexture.color;
				color.a = value;
				guiTexture.color = color;
				ScrollUp = true;
			}
			else if (guiTexture.enabled == flag)
			{
				ScrollUp = true;
				ScrollDown = false;
			}
		}
	}

	public virtual void CountT(Notification n)
	{
		// Only stored here; Movement compares it with PastTrack.
		Track = RuntimeServices.UnboxInt32(n.data);
	}

	public virtual void Movement()
	{
		// Moving to a higher track slides left, to a lower one slides right, and the same one
		// stops.
		if (Track > PastTrack)
		{
			if (!(PastPosition <= ActualPosition))
			{
				// At 60 fps each step is about 4.2 pixels; once x passes the target, the next
				// frame snaps onto it.
				float value = guiTexture.pixelInset.x - 250f * Time.deltaTime;
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = value;
				guiTexture.pixelInset = pixelInset;
				PastPosition = guiTexture.pixelInset.x;
			}
			else if (!(PastPosition > ActualPosition))
			{
				float value2 = ActualPosition;
				Rect pixelInset2 = guiTexture.pixelInset;
				pixelInset2.x = value2;
				guiTexture.pixelInset = pixelInset2;
				Movementg = false;
				PastPosition = ActualPosition;
				PastTrack = Track;
				// Posted once, after the snap, with the track just reached.
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", Track);
			}
		}
		else if (Track < PastTrack)
		{
			if (!(PastPosition >= ActualPosition))
			{
				float value3 = guiTexture.pixelInset.x + 250f * Time.deltaTime;
				Rect pixelInset3 = guiTexture.pixelInset;
				pixelInset3.x = value3;
				guiTexture.pixelInset = pixelInset3;
				PastPosition = guiTexture.pixelInset.x;
			}
			else if (!(PastPosition < ActualPosition))
			{
				float value4 = ActualPosition;
				Rect pixelInset4 = guiTexture.pixelInset;
				pixelInset4.x = value4;
				guiTexture.pixelInset = pixelInset4;
				Movementg = false;
				PastPosition = ActualPosition;
				PastTrack = Track;
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", Track);
			}
		}
		else if (Track == PastTrack)
		{
			// Unchanged track: stops with no move and no post.
			Movementg = false;
		}
	}

	public virtual void Main()
	{
	}
}
