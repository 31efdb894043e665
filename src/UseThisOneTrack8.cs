/*
 * Runs the touch button for track 8 and follows the same flow as the track 7 button, with its own
 * notification names, lock key and purchase key. Start hides and places the GUITexture, then
 * registers it. MoveBackTrackB8 and MoveAheadTrackB8 fade the button out (target 0) or in
 * (positive target), and a finished fade-in lets Update call Movement each frame to slide toward
 * that target. A release over the unlocked button posts "ButtonPressedTrack" with 8; lock state
 * comes from the "Track7" flag or LockedA, and purchase state from "Track8".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack8 : MonoBehaviour
{
	private int timesTouched;

	public Texture2D buyPreviewBlack;

	public Texture2D buyPreviewPlayBlack;

	public Texture2D buyPreviewPlayWhite;

	public Texture2D buyPreviewWhite;

	public Texture2D playPreviewWhite;

	public Texture2D previewWorking;

	public Texture2D LockedWhite;

	public AudioClip buttonClip;

	/// <summary>
	/// Start assigns this to the AudioSource volume; the constructor sets it to 4.
	/// </summary>
	private float volLowRange;

	private AudioSource audioSource;

	/// <summary>
	/// Target x from the last move notification; 0 hides the button instead of sliding it.
	/// </summary>
	private float finalX;

	private bool fadingOut;

	private bool fadingIn;

	/// <summary>
	/// Turned on when a fade-in reaches 0.5 alpha and off when the slide settles.
	/// </summary>
	private bool movement;

	private float newX;

	/// <summary>
	/// Settled count, starting at 1; Movement compares it with finX to choose left or right.
	/// </summary>
	private int froX;

	private int finX;

	/// <summary>
	/// Blocks presses while the button is sliding or hidden.
	/// </summary>
	private bool tTouch;

	private bool locked;

	/// <summary>
	/// True only while the button is shown, so locked feedback never fires on a hidden button.
	/// </summary>
	private bool touched;

	private int trackSelected;

	private int staF;

	/// <summary>
	/// Refreshed by GUI2SetCheckBought inside GUI2SetUp; GUI2SetDown reads the cached value.
	/// </summary>
	private bool boughtTheTrack;

	private int totalStars;

	public UseThisOneTrack8()
	{
		volLowRange = 4f;
	}

	/// <summary>
	/// TexturePosition runs before newX is read, and GUI2SetCheck runs before Locked, so any
	/// texture set by GUI2SetUp already compares the stored selection with 8.
	/// </summary>
	public virtual void Start()
	{
		GetComponent<GUITexture>().enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB8");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB8");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		froX = 1;
		finalX = 0f;
		newX = GetComponent<GUITexture>().pixelInset.x;
		tTouch = false;
		locked = true;
		touched = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		trackSelected = 0;
		audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = buttonClip;
		audioSource.volume = volLowRange;
		GUI2SetCheck();
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
		Locked();
	}

	public virtual void Update()
	{
		// Each touch is checked separately against the button's hit area.
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// Touch-down shows the normal texture when the button is ready, or posts LockedGUIV
			// and clicks when it is locked but visible.
			if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
			{
				if (tTouch && !locked)
				{
					GUI2SetUp();
				}
				else if (locked && touched)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "LockedGUIV");
					audioSource.Play();
				}
			}
			// Holding still shows the pressed texture every frame; a locked button only repeats
			// the notification, without sound.
			if (touch.phase == TouchPhase.Stationary && GetComponent<GUITexture>().HitTest(touch.position))
			{
				if (tTouch && !locked)
				{
					GUI2SetDown();
				}
				else if (locked && touched)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "LockedGUIV");
				}
			}
			// Release over a ready, unlocked button is the press: it clicks, posts track number 8
			// and restores the normal texture.
			if (touch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(touch.position) && tTouch && !locked)
			{
				timesTouched++;
				audioSource.Play();
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", (object)8);
				GUI2SetUp();
			}
		}
		// Alpha falls by 0.5 per second; fade-out takes precedence over fade-in.
		if (fadingOut)
		{
			if (GetComponent<GUITexture>().color.a > 0f)
			{
				float a = GetComponent<GUITexture>().color.a - Time.deltaTime * 0.5f;
				Color color = GetComponent<GUITexture>().color;
				float num = (color.a = a);
				Color color3 = (GetComponent<GUITexture>().color = color);
			}
			else if (GetComponent<GUITexture>().color.a <= 0f)
			{
				// Fully transparent: the button is clamped to 0, disabled and made untouchable.
				fadingOut = false;
				int num2 = 0;
				Color color4 = GetComponent<GUITexture>().color;
				float num3 = (color4.a = num2);
				Color color6 = (GetComponent<GUITexture>().color = color4);
				GetComponent<GUITexture>().enabled = false;
				tTouch = false;
				touched = false;
			}
		}
		else if (fadingIn)
		{
			// Fade-in targets 0.5 alpha, about one second from 0, then clamps and hands over to
			// Movement.
			if (GetComponent<GUITexture>().color.a < 0.5f)
			{
				float a2 = GetComponent<GUITexture>().color.a + Time.deltaTime * 0.5f;
				Color color7 = GetComponent<GUITexture>().color;
				float num4 = (color7.a = a2);
				Color color9 = (GetComponent<GUITexture>().color = color7);
			}
			else if (GetComponent<GUITexture>().color.a >= 0.5f)
			{
				float num5 = 0.5f;
				Color color10 = GetComponent<GUITexture>().color;
				float num6 = (color10.a = num5);
				Color color12 = (GetComponent<GUITexture>().color = color10);
				movement = true;
				fadingIn = false;
			}
		}
		if (movement)
		{
			Movement();
		}
	}

	/// <summary>
	/// Takes a float target. A value of 0 fades out if anything is visible. A positive value fades
	/// in from 0 and enables touch on a hidden button, or restarts the fade-in and cancels a
	/// fade-out on a visible one. Negative values only update finalX.
	/// </summary>
	public virtual void MoveBackTrackB8(Notification noti)
	{
		bool flag = true;
		finalX = RuntimeServices.UnboxSingle(noti.data);
		if (finalX == 0f)
		{
			if (GetComponent<GUITexture>().color.a > 0f)
			{
				fadingOut = true;
			}
		}
		else if (finalX > 0f)
		{
			if (!GetComponent<GUITexture>().enabled)
			{
				GetComponent<GUITexture>().enabled = true;
				float num = 0f;
				Color color = GetComponent<GUITexture>().color;
				float num2 = (color.a = num);
				Color color3 = (GetComponent<GUITexture>().color = color);
				fadingIn = true;
				tTouch = true;
				touched = true;
			}
			else if (GetComponent<GUITexture>().enabled == flag)
			{
				fadingIn = true;
				fadingOut = false;
			}
		}
	}

	/// <summary>
	/// Same as MoveBackTrackB8; Movement later picks the direction from finX versus froX.
	/// </summary>
	public virtual void MoveAheadTrackB8(Notification noti)
	{
		bool flag = true;
		finalX = RuntimeServices.UnboxSingle(noti.data);
		if (finalX == 0f)
		{
			if (GetComponent<GUITexture>().color.a > 0f)
			{
				fadingOut = true;
			}
		}
		else if (finalX > 0f)
		{
			if (!GetComponent<GUITexture>().enabled)
			{
				GetComponent<GUITexture>().enabled = true;
				float num = 0f;
				Color color = GetComponent<GUITexture>().color;
				float num2 = (color.a = num);
				Color color3 = (GetComponent<GUITexture>().color = color);
				fadingIn = true;
				tTouch = true;
				touched = true;
			}
			else if (GetComponent<GUITexture>().enabled == flag)
			{
				fadingIn = true;
				fadingOut = false;
			}
		}
	}

	/// <summary>
	/// Stores the destination count used by the next slide.
	/// </summary>
	public virtual void CountT(Notification noti)
	{
		finX = RuntimeServices.UnboxInt32(noti.data);
	}

	/// <summary>
	/// Moves left at 250 px per second when finX &gt; froX and right when finX &lt; froX, snapping
	/// to finalX once reached or passed. Arriving sets froX to finX and re-enables touch. Example:
	/// x 450, finalX 700, finX 1, froX 2 gives about one second rightward, ending with x = 700 and
	/// froX = 1. Equal counts just stop.
	/// </summary>
	public virtual void Movement()
	{
		if (finX > froX)
		{
			if (newX > finalX)
			{
				float num = GetComponent<GUITexture>().pixelInset.x - Time.deltaTime * 250f;
				Rect pixelInset = GetComponent<GUITexture>().pixelInset;
				float num2 = (pixelInset.x = num);
				Rect pixelInset3 = (GetComponent<GUITexture>().pixelInset = pixelInset);
				newX = GetComponent<GUITexture>().pixelInset.x;
				tTouch = false;
			}
			else if (newX <= finalX)
			{
				float x = finalX;
				Rect pixelInset4 = GetComponent<GUITexture>().pixelInset;
				float num3 = (pixelInset4.x = x);
				Rect pixelInset6 = (GetComponent<GUITexture>().pixelInset = pixelInset4);
				movement = false;
				newX = finalX;
				froX = finX;
				tTouch = true;
			}
		}
		else if (finX < froX)
		{
			if (newX < finalX)
			{
				float num4 = GetComponent<GUITexture>().pixelInset.x + Time.deltaTime * 250f;
				Rect pixelInset7 = GetComponent<GUITexture>().pixelInset;
				float num5 = (pixelInset7.x = num4);
				Rect pixelInset9 = (GetComponent<GUITexture>().pixelInset = pixelInset7);
				newX = GetComponent<GUITexture>().pixelInset.x;
				tTouch = false;
			}
			else if (newX >= finalX)
			{
				// Snapping avoids leaving the button past the target after the last step.
				float x2 = finalX;
				Rect pixelInset10 = GetComponent<GUITexture>().pixelInset;
				float num6 = (pixelInset10.x = x2);
				Rect pixelInset12 = (GetComponent<GUITexture>().pixelInset = pixelInset10);
				movement = false;
				newX = finalX;
				froX = finX;
				tTouch = true;
			}
		}
		else if (finX == froX)
		{
			movement = false;
		}
	}

	/// <summary>
	/// Places the button from screen-size percentages, identical to track 7's layout; at 1024x768
	/// it yields x ≈ 699.8, y = 108, width ≈ 165, height ≈ 51.75. Each Rect copy is modified and
	/// then assigned back.
	/// </summary>
	public virtual void TexturePosition()
	{
		float num = (float)Screen.width - ((float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 20f) + (float)Screen.width / 100f * 16.113281f / 8f;
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		float num2 = (pixelInset.x = num);
		Rect pixelInset3 = (GetComponent<GUITexture>().pixelInset = pixelInset);
		float num3 = (float)Screen.height / 100f * 14.0625f;
		Rect pixelInset4 = GetComponent<GUITexture>().pixelInset;
		float num4 = (pixelInset4.y = num3);
		Rect pixelInset6 = (GetComponent<GUITexture>().pixelInset = pixelInset4);
		float num5 = (float)Screen.width / 100f * 16.113281f;
		Rect pixelInset7 = GetComponent<GUITexture>().pixelInset;
		float num6 = (pixelInset7.width = num5);
		Rect pixelInset9 = (GetComponent<GUITexture>().pixelInset = pixelInset7);
		float num7 = (float)Screen.height / 100f * 6.7382812f;
		Rect pixelInset10 = GetComponent<GUITexture>().pixelInset;
		float num8 = (pixelInset10.height = num7);
		Rect pixelInset12 = (GetComponent<GUITexture>().pixelInset = pixelInset10);
	}

	/// <summary>
	/// Re-enables touch only if the button is shown.
	/// </summary>
	public virtual void WorkingT()
	{
		if (touched)
		{
			tTouch = true;
		}
	}

	/// <summary>
	/// A missing key leaves trackSelected at 0.
	/// </summary>
	public virtual void GUI2SetCheck()
	{
		if (PlayerPrefs.HasKey("TrackSelected"))
		{
			trackSelected = PlayerPrefs.GetInt("TrackSelected");
		}
		else if (!PlayerPrefs.HasKey("TrackSelected"))
		{
			trackSelected = 0;
		}
	}

	/// <summary>
	/// Unlocks at a posted value of 7 or more and redraws the texture; below that it shows
	/// LockedWhite.
	/// </summary>
	public virtual void LockedA(Notification noti)
	{
		staF = RuntimeServices.UnboxInt32(noti.data);
		if (staF >= 7)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			GetComponent<GUITexture>().texture = LockedWhite;
			locked = true;
		}
	}

	/// <summary>
	/// Unlocks only when "Track7" is stored as 1; a missing key reads as 0 and stays locked.
	/// </summary>
	public virtual void LockedB()
	{
		if (PlayerPrefs.GetInt("Track7") == 1)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			GetComponent<GUITexture>().texture = LockedWhite;
			locked = true;
		}
	}

	/// <summary>
	/// Start-time lock check using the same "Track7" rule as LockedB.
	/// </summary>
	public virtual void Locked()
	{
		if (PlayerPrefs.GetInt("Track7") == 1)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			GetComponent<GUITexture>().texture = LockedWhite;
			locked = true;
		}
	}

	/// <summary>
	/// Bought only when "Track8" holds 1.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if (PlayerPrefs.HasKey("Track8"))
		{
			if (PlayerPrefs.GetInt("Track8") == 1)
			{
				boughtTheTrack = true;
			}
			else if (PlayerPrefs.GetInt("Track8") != 1)
			{
				boughtTheTrack = false;
			}
		}
		else if (!PlayerPrefs.HasKey("Track8"))
		{
			boughtTheTrack = false;
		}
	}

	/// <summary>
	/// The new selection is drawn only if the button is unlocked; otherwise LockedWhite stays.
	/// </summary>
	public virtual void GUI2SetTrack(Notification noti)
	{
		trackSelected = RuntimeServices.UnboxInt32(noti.data);
		if (!locked)
		{
			GUI2SetUp();
		}
	}

	/// <summary>
	/// Selecting track 8 shows playPreviewWhite; other selections re-read the purchase flag to pick
	/// between the two buy textures.
	/// </summary>
	public virtual void GUI2SetUp()
	{
		if (trackSelected == 8)
		{
			GetComponent<GUITexture>().texture = playPreviewWhite;
		}
		else
		{
			GUI2SetCheckBought();
			if (boughtTheTrack)
			{
				GetComponent<GUITexture>().texture = buyPreviewPlayBlack;
			}
			else if (!boughtTheTrack)
			{
				GetComponent<GUITexture>().texture = buyPreviewBlack;
			}
		}
	}

	/// <summary>
	/// Pressed textures, chosen with the purchase state cached by the last GUI2SetUp.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if (trackSelected == 8)
		{
			GetComponent<GUITexture>().texture = previewWorking;
		}
		else if (boughtTheTrack)
		{
			GetComponent<GUITexture>().texture = buyPreviewPlayWhite;
		}
		else if (!boughtTheTrack)
		{
			GetComponent<GUITexture>().texture = buyPreviewWhite;
		}
	}

	/// <summary>
	/// Sets bought only for the exact value 8; the next GUI2SetUp replaces it with the stored flag.
	/// </summary>
	public virtual void BoughtTrack(Notification noti)
	{
		totalStars = RuntimeServices.UnboxInt32(noti.data);
		if (totalStars == 8)
		{
			boughtTheTrack = true;
		}
	}
}
