/*
 * Fades a track image in, slides it horizontally to an x position received by notification, and
 * fades it out when that position is zero. The two move handlers set the target and request a
 * fade-in. When alpha reaches 0.5, Update hands control to Movement each frame, which moves 250
 * pixels per second in a direction chosen by comparing the track number from CountT with
 * PastTrack. It then snaps to the target without posting anything. The texture follows the
 * "Track13" preference and is rechecked every 1.1 seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Track14 : MonoBehaviour
{
	/// <summary>
	/// Target inset x from the most recent move notification; zero requests a fade-out.
	/// </summary>
	private float ActualPosition;

	private bool ScrollDown;

	private bool ScrollUp;

	/// <summary>
	/// Set once the fade-in ends; Update calls Movement only while it is true.
	/// </summary>
	private bool Movementg;

	/// <summary>
	/// Last x written by Movement, used as the current position in its comparisons.
	/// </summary>
	private float PastPosition;

	private int Track;

	/// <summary>
	/// Track number when the last slide finished; Start sets it to 1.
	/// </summary>
	private int PastTrack;

	private float T_Out;

	public Texture2D opentrack;

	public Texture2D closetrack;

	public Track14()
	{
	}

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI14");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI14");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		PastTrack = 1;
		ActualPosition = 0f;
		// Taken after TexturePosition, so it matches the laid-out inset.
		PastPosition = guiTexture.pixelInset.x;
		guiTexture.enabled = false;
		LockedImage();
		// The repeat interval here is 1.1 seconds, after a one-second delay.
		InvokeRepeating("LockedImage", 1f, 1.1f);
	}

	public virtual void Update()
	{
		if (ScrollDown)
		{
			if (guiTexture.color.a > 0f)
			{
				// Drops alpha by 0.5 per second; reaching zero from 0.5 takes about a second.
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
				// Leaving the image disabled makes a later move request reset alpha to 0 before
				// fading in.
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
				// Pins alpha at 0.5 after the last step, then lets Movement run.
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
		// A missing key reads as 0, so the locked texture is used until the key is saved as 1.
		if (PlayerPrefs.GetInt("Track13") == 1)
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
		// For a width of 1024: 1024 - (140 + 204.8) = 679.2, so the right edge of the 204.8-wide
		// box sits 140 pixels in from the screen edge.
		float value = (float)Screen.width - ((float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 20f);
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = value;
		guiTexture.pixelInset = pixelInset;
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

	public virtual void MoveBackTrackI14(Notification n)
	{
		bool flag = true;
		// Overwritten even when the value is negative and the method returns early.
		ActualPosition = RuntimeServices.UnboxSingle(n.data);
		// Zero means hide, and a fade-out starts only if alpha is above zero.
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
				// Re-enabling starts from alpha 0 so the whole fade-in plays.
				guiTexture.enabled = true;
				int value = 0;
				Color color = guiTexture.color;
				color.a = value;
				guiTexture.color = color;
				ScrollUp = true;
			}
			else if (guiTexture.enabled == flag)
			{
				// Already shown, so any fade-out is reversed into a fade-in.
				ScrollUp = true;
				ScrollDown = false;
			}
		}
	}

	public virtual void MoveAheadTrackI14(Notification n)
	{
		bool flag = true;
		// Identical to MoveBackTrackI14 apart from the event name.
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
		// Just stores the number; Movement decides the direction from it.
		Track = RuntimeServices.UnboxInt32(n.data);
	}

	public virtual void Movement()
	{
		// Higher track than before moves left, lower moves right, equal stops.
		if (Track > PastTrack)
		{
			if (!(PastPosition <= ActualPosition))
			{
				// At 60 fps a step is about 4.2 pixels, and the frame after x drops past the
				// target, it is snapped back onto it.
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
				// Recording the reached track makes a repeat of the same number stop at once.
				PastTrack = Track;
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
			}
		}
		else if (Track == PastTrack)
		{
			// Same track: Movement ends without moving the image.
			Movementg = false;
		}
	}

	public virtual void Main()
	{
	}
}
