/*
 * Shows a semi-transparent track image that fades in, slides sideways to a position announced
 * through NotificationCenter, and fades out when that position is zero. The move handlers store
 * the target x and start a fade-in. Once alpha reaches 0.5, Update runs Movement every frame,
 * which slides the image at 250 pixels per second, snaps it onto the target and posts "WorkingT".
 * CountT supplies the track number, and comparing it with the last finished one picks the slide
 * direction. The image shows its open or locked texture according to a saved preference, rechecked
 * every second.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Track13 : MonoBehaviour
{
	/// <summary>
	/// Target x for the inset, taken from the latest move notification; zero means hide the image.
	/// </summary>
	private float ActualPosition;

	private bool ScrollDown;

	private bool ScrollUp;

	/// <summary>
	/// Set when the fade-in completes; while true, Update calls Movement every frame.
	/// </summary>
	private bool Movementg;

	/// <summary>
	/// Last x reached by Movement, compared with ActualPosition to decide whether to keep sliding.
	/// </summary>
	private float PastPosition;

	private int Track;

	/// <summary>
	/// Track number at the end of the last finished slide.
	/// </summary>
	private int PastTrack;

	private float T_Out;

	public Texture2D opentrack;

	public Texture2D closetrack;

	public Track13()
	{
	}

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI13");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI13");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		PastTrack = 1;
		ActualPosition = 0f;
		// Seeded from the freshly placed inset, so the first slide starts where the image actually
		// is.
		PastPosition = guiTexture.pixelInset.x;
		guiTexture.enabled = false;
		LockedImage();
		// After a one-second delay, rechecks the preference every second so the texture can change
		// while the scene runs.
		InvokeRepeating("LockedImage", 1f, 1f);
	}

	public virtual void Update()
	{
		if (ScrollDown)
		{
			if (guiTexture.color.a > 0f)
			{
				// At 0.5 alpha per second, a full fade from 0.5 takes about one second.
				float value = guiTexture.color.a - 0.5f * Time.deltaTime;
				Color color = guiTexture.color;
				color.a = value;
				guiTexture.color = color;
			}
			else if (guiTexture.color.a <= 0f)
			{
				// Clamping to exactly zero and disabling sends the next show request down the
				// re-enable path in the move handlers.
				ScrollDown = false;
				int value2 = 0;
				Color color2 = guiTexture.color;
				color2.a = value2;
				guiTexture.color = color2;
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
				// Clamps any overshoot of the last step, then hands over to Movement.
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
		// GetInt returns 0 for a missing key, so the locked texture shows until the key is stored
		// as 1.
		if (PlayerPrefs.GetInt("Track12") == 1)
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
		// With a width of 1024 this gives 1024 - (140 + 204.8) = 679.2, so the 20%-wide box ends
		// 140 pixels from the right edge.
		float value = (float)Screen.width - ((float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 20f);
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = value;
		guiTexture.pixelInset = pixelInset;
		// With a height of 768 this is about 200 pixels.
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

	public virtual void MoveBackTrackI13(Notification n)
	{
		bool flag = true;
		// Stored before any check, so a negative value rejected below still replaces the target
		// that Movement reads.
		ActualPosition = RuntimeServices.UnboxSingle(n.data);
		// Zero is a hide request, and the fade-out starts only if something is visible.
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
				// A hidden image restarts from alpha 0, so the fade-in covers the full 0 to 0.5
				// range.
				guiTexture.enabled = true;
				int value = 0;
				Color color = guiTexture.color;
				color.a = value;
				guiTexture.color = color;
				ScrollUp = true;
			}
			else if (guiTexture.enabled == flag)
			{
				// Already visible: any fade-out is cancelled. If alpha is already at 0.5, Update
				// starts Movement on the next frame.
				ScrollDown = false;
				ScrollUp = true;
			}
		}
	}

	public virtual void MoveAheadTrackI13(Notification n)
	{
		bool flag = true;
		// Handled exactly like MoveBackTrackI13; the two differ only in the event name they are
		// registered under.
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
				ScrollDown = false;
				ScrollUp = true;
			}
		}
	}

	public virtual void CountT(Notification n)
	{
		// Only records the number; Movement later compares it with PastTrack.
		Track = RuntimeServices.UnboxInt32(n.data);
	}

	public virtual void Movement()
	{
		// A higher track slides left, a lower one slides right, and an equal one stops in place.
		if (Track > PastTrack)
		{
			// From 679.2 toward 500 at 60 fps, each frame moves about 4.2 pixels. On the frame
			// after x passes 500, the image snaps back onto 500.
			if (!(PastPosition <= ActualPosition))
			{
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
				// Posted once per slide, after the snap, carrying the track number just reached.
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
			// Nothing to move, so the slide ends without touching x or posting.
			Movementg = false;
		}
	}

	public virtual void Main()
	{
	}
}
