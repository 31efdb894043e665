/*
 * Runs a track-selection carousel and its unlock and purchase flow, keeping ownership and the last
 * selection in PlayerPrefs and doing all messaging through NotificationCenter. Start resets state,
 * registers for six notifications, computes x positions from the screen width, reads which track
 * groups are owned to build allTracks, and after 0.1 s restores the saved selection through MayGo.
 * Moving left or right changes tracknum, and SolutionAtWork then posts a position to both
 * MoveBackTrack listeners of every slot, putting three slots on screen and 0 for the rest. A
 * pressed or bought track goes through CheckPermission, which either selects it or asks VCheck and
 * VPurchase on this GameObject to handle a purchase. Once a track, a bike and a driver have all
 * been chosen, Checkme loads the next scene.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// All state is in instance fields shared by the public handlers and by the three nested coroutine
/// classes, which reach it through their owner reference. The names passed to AddObserver in Start
/// match the handler method names here.
/// </summary>
[Serializable]
public class ManageTrack : MonoBehaviour
{
	/// <summary>
	/// x positions for the left visible slot (tracknum) from CalculatePositions: posNeighbour1 goes
	/// to its MoveBackTrackI listener and posNeighbour2 to its MoveBackTrackB listener.
	/// </summary>
	private float posNeighbour1;
	private float posNeighbour2;
	/// <summary>
	/// x positions for the right visible slot (tracknum + 2), posted the same way as the left pair.
	/// </summary>
	private float posNeighbour1b;
	private float posNeighbour2b;
	private float posNewCubeI;
	private float posNewCubeB;
	/// <summary>
	/// Moves in step with tracknum in every method that changes either. GoBackTrack stops it at 1
	/// and GoAheadTrack stops it at count + 1.
	/// </summary>
	private int indexStart;
	/// <summary>
	/// The allTracks value for the slot being posted; it becomes the numeric suffix of the two
	/// notification names.
	/// </summary>
	private int numberMoving;
	/// <summary>
	/// Set to maxTracks - 3 in Start, after MeasuringInternal. GoAheadTrack only advances while
	/// indexStart is at most this value, which keeps slot tracknum + 2 within the last index of
	/// allTracks.
	/// </summary>
	private int count;
	/// <summary>
	/// Highest slot index in allTracks and the last slot SolutionAtWork posts to. It starts at 15,
	/// MeasuringInternal adds 4 per owned group or sets it to 30; owning Track11 and Track21 gives
	/// 23.
	/// </summary>
	private int maxTracks;
	/// <summary>
	/// Slot index of the leftmost of the three visible slots; starts at 1.
	/// </summary>
	private int tracknum;
	/// <summary>
	/// Track number from the last ButtonPressedTrack or BoughtT. Start sets it to 0, which matches
	/// no button branch in CheckPermission.
	/// </summary>
	private int buttonPressed;
	/// <summary>
	/// Saved selection minus 3, worked out in MayGo; only a positive value moves the carousel.
	/// </summary>
	private int tracknumDummy;
	private int trackStart;
	/// <summary>
	/// Notification names built fresh for each slot in SolutionAtWork.
	/// </summary>
	private string positionInitialName;
	private string positionBackgroundName;
	/// <summary>
	/// Loop index for SolutionAtWork; siCount is the index for the removal loops in
	/// WholeNewBeginning.
	/// </summary>
	private int difCount;
	private int siCount;
	/// <summary>
	/// Group ownership flags. Start resets them, MeasuringInternal sets them from PlayerPrefs, and
	/// WholeNewBeginning reads them once.
	/// </summary>
	private bool hasCat11;
	private bool hasCat16;
	private bool hasCat21;
	private bool hasCat26;
	private bool hasCat91;
	private string sendMessageDummyLocation;
	/// <summary>
	/// Track number carried by the BoughtT notification.
	/// </summary>
	private int boughtTrack;
	/// <summary>
	/// Last selection read from the TrackSelected key in MayGo.
	/// </summary>
	private int trackSelected;
	/// <summary>
	/// Sum of the three selection flags in Checkme; it is set back to 0 on both branches.
	/// </summary>
	private int numberE;
	/// <summary>
	/// Raw data of the last bike notification; it only feeds the &gt; 0 test.
	/// </summary>
	private int validation;
	private int number;
	/// <summary>
	/// bikeValid, driverValid and dummySendMessage each go from 0 to 1 when their part of the
	/// selection arrives. They are reset only in Start, so Checkme sees them add up across separate
	/// notifications.
	/// </summary>
	private int bikeValid;
	private int driverValid;
	private int dummySendMessage;
	/// <summary>
	/// Working lists for WholeNewBeginning. After its first two lines, array and array4 are the
	/// same objects as array11 and array91dummy, not separate lists.
	/// </summary>
	private UnityScript.Lang.Array array;
	private UnityScript.Lang.Array array2;
	private UnityScript.Lang.Array array3;
	private UnityScript.Lang.Array array4;
	private UnityScript.Lang.Array array5;
	private UnityScript.Lang.Array array3Dummy;
	/// <summary>
	/// Maps a slot index (0 to maxTracks) to the number used in the MoveBackTrack notification
	/// names; built by WholeNewBeginning.
	/// </summary>
	private UnityScript.Lang.Array allTracks;
	/// <summary>
	/// Fixed number blocks: array11 holds 0–10, and array16, array21, array26 and array91 hold the
	/// following blocks of five up to 30. array91dummy holds one number per group and loses each
	/// one when that group's block is appended.
	/// </summary>
	private UnityScript.Lang.Array array11;
	private UnityScript.Lang.Array array16;
	private UnityScript.Lang.Array array21;
	private UnityScript.Lang.Array array26;
	private UnityScript.Lang.Array array91;
	private UnityScript.Lang.Array array91dummy;

	/// <summary>
	/// Sets the base maxTracks of 15 and fills the fixed number blocks. Start assigns trackStart
	/// and tracknumDummy again before they are used.
	/// </summary>
	public ManageTrack()
	{
		maxTracks = 15;
		trackStart = 1;
		tracknumDummy = 1;
		array11 = new UnityScript.Lang.Array(new object[]{0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10});
		array16 = new UnityScript.Lang.Array(new object[]{11, 12, 13, 14, 15});
		array21 = new UnityScript.Lang.Array(new object[]{16, 17, 18, 19, 20});
		array26 = new UnityScript.Lang.Array(new object[]{21, 22, 23, 24, 25});
		array91 = new UnityScript.Lang.Array(new object[]{26, 27, 28, 29, 30});
		array91dummy = new UnityScript.Lang.Array(new object[]{11, 16, 21, 26, 31});
	}

	/// <summary>
	/// Returns an IEnumerator, so Unity runs Start as a coroutine; the actual steps are in
	/// StartEnumerator.MoveNext.
	/// </summary>
	public virtual IEnumerator Start()
	{
		return new ManageTrack.StartGenerator(this).GetEnumerator();
	}

	/// <summary>
	/// Restores the carousel to the saved selection. For example, TrackSelected 7 gives
	/// tracknumDummy 4, so indexStart and tracknum become 4. GoAheadTrack then moves them to 5,
	/// putting slots 5, 6 and 7 on screen. A saved 1, 2 or 3 leaves tracknum at 1 and posts
	/// nothing.
	/// </summary>
	public virtual void MayGo()
	{
		if (PlayerPrefs.HasKey("TrackSelected"))
		{
			trackSelected = PlayerPrefs.GetInt("TrackSelected");
		}
		else
		{
			// On the first run there is no key, so 1 is stored to make later reads find it.
			PlayerPrefs.SetInt("TrackSelected", 1);
			trackSelected = 1;
		}
		tracknumDummy = trackSelected - 3;
		// GoAheadTrack's guard still applies after the fields are set. A saved 91 gives 88, which
		// is above any count, so nothing moves.
		if (tracknumDummy > 0)
		{
			indexStart = tracknumDummy;
			tracknum = tracknumDummy;
			GoAheadTrack();
		}
	}

	/// <summary>
	/// Builds allTracks from the group flags. Each set flag appends one block of five and drops
	/// that group's single number from array4: hasCat11 appends 11–15, hasCat16 appends 16–20, and
	/// so on. With only hasCat11, the result is [0..15] followed by [16, 21, 26, 31], which is 20
	/// entries (indices 0–19) and matches maxTracks 19. With every flag set, array4 ends empty and
	/// allTracks is 0–30.
	/// </summary>
	public virtual void WholeNewBeginning()
	{
		array = array11;
		array4 = array91dummy;
		if (hasCat11)
		{
			array2 = array.Concat(array16);
			siCount = 0;
			// Each value occurs once in array4, so the index stepping past the shifted element
			// after RemoveAt cannot miss a second match.
			while (siCount < array4.length)
			{
				// Compares the boxed element with the int by value.
				if (RuntimeServices.EqualityOperator(array4[siCount], 11))
				{
					array4.RemoveAt(siCount);
				}
				++siCount;
			}
		}
		else if (!hasCat11)
		{
			array2 = array;
		}
		// When a flag is off, the next working list is the same object as the previous one rather
		// than a new list.
		bool flag = hasCat16;
		if (flag)
		{
			array3 = array2.Concat(array21);
			siCount = 0;
			while (siCount < array4.length)
			{
				if (RuntimeServices.EqualityOperator(array4[siCount], 16))
				{
					array4.RemoveAt(siCount);
				}
				++siCount;
			}
		}
		else if (!hasCat16)
		{
			array3 = array2;
		}
		bool flag2 = hasCat21;
		if (flag2)
		{
			array5 = array3.Concat(array26);
			siCount = 0;
			while (siCount < array4.length)
			{
				if (RuntimeServices.EqualityOperator(array4[siCount], 21))
				{
					array4.RemoveAt(siCount);
				}
				++siCount;
			}
		}
		else if (!hasCat21)
		{
			array5 = array3;
		}
		bool flag3 = hasCat26;
		if (flag3)
		{
			array3Dummy = array5.Concat(array91);
			siCount = 0;
			while (siCount < array4.length)
			{
				if (RuntimeServices.EqualityOperator(array4[siCount], 26))
				{
					array4.RemoveAt(siCount);
				}
				++siCount;
			}
		}
		else if (!hasCat26)
		{
			array3Dummy = array5;
		}
		bool flag4 = hasCat91;
		// Track91 also sets hasCat26, which already appended 26–30, so this step only drops 31.
		if (flag4)
		{
			siCount = 0;
			while (siCount < array4.length)
			{
				if (RuntimeServices.EqualityOperator(array4[siCount], 31))
				{
					array4.RemoveAt(siCount);
				}
				++siCount;
			}
		}
		// Owned blocks come first, in group order, followed by the leftover single numbers of the
		// unowned groups.
		allTracks = array3Dummy.Concat(array4);
		// Because array and array4 refer to array11 and array91dummy, these calls empty those
		// lists too. A second call on the same instance would therefore start from empty lists;
		// Start calls this method once.
		array.clear();
		array2.clear();
		array3.clear();
		array5.clear();
		array3Dummy.clear();
		array4.clear();
	}

	/// <summary>
	/// Posts an x position to both listeners of every slot from 1 to maxTracks; slot 0 is never
	/// posted. Slots before tracknum and after tracknum + 2 get 0, and slots tracknum, tracknum + 1
	/// and tracknum + 2 get the left, centre and right positions. It needs tracknum + 2 &lt;=
	/// maxTracks, which the guards in GoAheadTrack and GoBackTrack keep: with maxTracks 15,
	/// tracknum goes no higher than 13.
	/// </summary>
	public virtual void SolutionAtWork()
	{
		difCount = 1;
		while (difCount < this.tracknum)
		{
			numberMoving = RuntimeServices.UnboxInt32(allTracks[difCount]);
			positionInitialName = RuntimeServices.op_Addition("MoveBackTrackI", numberMoving.ToString());
			positionBackgroundName = RuntimeServices.op_Addition("MoveBackTrackB", numberMoving.ToString());
			// The cast makes the data a float, the same type as the visible positions.
			NotificationCenter.DefaultCenter().PostNotification(this, positionInitialName, (float)0);
			NotificationCenter.DefaultCenter().PostNotification(this, positionBackgroundName, (float)0);
			difCount++;
		}
		// The loop already left difCount at tracknum; this also holds when tracknum is 1 and the
		// loop did not run.
		difCount = this.tracknum;
		numberMoving = RuntimeServices.UnboxInt32(allTracks[difCount]);
		positionInitialName = RuntimeServices.op_Addition("MoveBackTrackI", numberMoving.ToString());
		positionBackgroundName = RuntimeServices.op_Addition("MoveBackTrackB", numberMoving.ToString());
		// Left visible slot.
		NotificationCenter.DefaultCenter().PostNotification(this, positionInitialName, posNeighbour1);
		NotificationCenter.DefaultCenter().PostNotification(this, positionBackgroundName, posNeighbour2);
		difCount++;
		numberMoving = RuntimeServices.UnboxInt32(allTracks[difCount]);
		positionInitialName = RuntimeServices.op_Addition("MoveBackTrackI", numberMoving.ToString());
		positionBackgroundName = RuntimeServices.op_Addition("MoveBackTrackB", numberMoving.ToString());
		// Centre slot, tracknum + 1.
		NotificationCenter.DefaultCenter().PostNotification(this, positionInitialName, posNewCubeI);
		NotificationCenter.DefaultCenter().PostNotification(this, positionBackgroundName, posNewCubeB);
		difCount++;
		numberMoving = RuntimeServices.UnboxInt32(allTracks[difCount]);
		positionInitialName = RuntimeServices.op_Addition("MoveBackTrackI", numberMoving.ToString());
		positionBackgroundName = RuntimeServices.op_Addition("MoveBackTrackB", numberMoving.ToString());
		// Right slot, tracknum + 2.
		NotificationCenter.DefaultCenter().PostNotification(this, positionInitialName, posNeighbour1b);
		NotificationCenter.DefaultCenter().PostNotification(this, positionBackgroundName, posNeighbour2b);
		difCount++;
		// The bound is inclusive because allTracks has maxTracks + 1 entries, so maxTracks is its
		// last valid index.
		while (difCount <= this.maxTracks)
		{
			numberMoving = RuntimeServices.UnboxInt32(allTracks[difCount]);
			positionInitialName = RuntimeServices.op_Addition("MoveBackTrackI", numberMoving.ToString());
			positionBackgroundName = RuntimeServices.op_Addition("MoveBackTrackB", numberMoving.ToString());
			NotificationCenter.DefaultCenter().PostNotification(this, positionInitialName, (float)0);
			NotificationCenter.DefaultCenter().PostNotification(this, positionBackgroundName, (float)0);
			difCount++;
		}
	}

	/// <summary>
	/// Reads the group ownership keys and sizes the carousel to match. Each owned key adds 4,
	/// because its block of five replaces the one leftover number. For example, Track11 and Track16
	/// give 15 + 8 = 23. A key that exists with any value other than 1 counts as not owned.
	/// </summary>
	public virtual void MeasuringInternal()
	{
		if (PlayerPrefs.HasKey("Track11") && PlayerPrefs.GetInt("Track11") == 1)
		{
			hasCat11 = true;
			maxTracks += 4;
		}
		if (PlayerPrefs.HasKey("Track16") && PlayerPrefs.GetInt("Track16") == 1)
		{
			hasCat16 = true;
			maxTracks += 4;
		}
		if (PlayerPrefs.HasKey("Track21") && PlayerPrefs.GetInt("Track21") == 1)
		{
			hasCat21 = true;
			maxTracks += 4;
		}
		if (PlayerPrefs.HasKey("Track26") && PlayerPrefs.GetInt("Track26") == 1)
		{
			hasCat26 = true;
			maxTracks += 4;
		}
		// Track91 turns on every flag and fixes maxTracks at 30, replacing whatever the earlier
		// checks added.
		bool flag = PlayerPrefs.HasKey("Track91") && PlayerPrefs.GetInt("Track91") == 1;
		if (flag)
		{
			hasCat11 = true;
			hasCat16 = true;
			hasCat21 = true;
			hasCat26 = true;
			hasCat91 = true;
			maxTracks = 30;
		}
	}

	/// <summary>
	/// Shifts the visible window one slot left, stopping once indexStart is 1. It posts the new
	/// tracknum as CountT before repositioning all slots.
	/// </summary>
	public virtual void GoBackTrack()
	{
		if (indexStart >= 2)
		{
			indexStart--;
			tracknum--;
			NotificationCenter.DefaultCenter().PostNotification(this, "CountT", tracknum);
			SolutionAtWork();
		}
	}

	/// <summary>
	/// Shifts the window one slot right while indexStart &lt;= count. With maxTracks 15, count is
	/// 12, so the last window starts at slot 13.
	/// </summary>
	public virtual void GoAheadTrack()
	{
		if (indexStart <= count)
		{
			indexStart++;
			tracknum++;
			NotificationCenter.DefaultCenter().PostNotification(this, "CountT", tracknum);
			SolutionAtWork();
		}
	}

	/// <summary>
	/// Derives the six x positions from Screen.width alone. Start calls it once, so a later width
	/// change has no effect unless it runs again. For width 1024: left is 140; centre is 512 -
	/// 102.4 = 409.6, which centres a span 20% wide; right is 1024 - (140 + 204.8) = 679.2, which
	/// mirrors the left. Each B value adds 1024 × 0.16113281 / 8 ≈ 20.6, giving 160.6, 430.2 and
	/// 699.8.
	/// </summary>
	public virtual void CalculatePositions()
	{
		posNeighbour1 = (float)Screen.width / 100f * 13.671875f;
		posNewCubeI = (float)Screen.width / 2f - (float)Screen.width / 100f * 20f / 2;
		posNeighbour1b = (float)Screen.width - ((float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 20f);
		posNeighbour2 = (float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 16.113281f / 8f;
		posNewCubeB = (float)Screen.width / 2f - (float)Screen.width / 100f * 20f / 2 + (float)Screen.width / 100f * 16.113281f / 8f;
		posNeighbour2b = (float)Screen.width - ((float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 20f) + (float)Screen.width / 100f * 16.113281f / 8f;
	}

	/// <summary>
	/// Takes the track number from the notification data as an int and runs the unlock-or-select
	/// check for it.
	/// </summary>
	public virtual void ButtonPressedTrack(Notification a)
	{
		buttonPressed = RuntimeServices.UnboxInt32(a.data);
		CheckPermission();
	}

	/// <summary>
	/// Works in two stages: an automatic unlock from level progress, then the branch for
	/// buttonPressed. If TrackN exists and is 1, it posts GUI2SetTrack and records the selection.
	/// If the key is missing, it posts Loading and sends VCheck then VPurchase to this GameObject.
	/// If the key exists with another value, nothing happens. Button 1 needs no key at all.
	/// </summary>
	public virtual void CheckPermission()
	{
		// Levels are checked in order 1 to 9, and only the first LevelCompletedN equal to 8
		// unlocks TrackN+1, on every call. For example, LevelCompleted3 = 8 with 1 and 2 not 8
		// unlocks Track4. GetInt reads a missing key as 0.
		if (PlayerPrefs.GetInt("LevelCompleted1") == 8)
		{
			PlayerPrefs.SetInt("Track2", 1);
			PlayerPrefs.SetInt("TrackBought", 2);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted2") == 8)
		{
			PlayerPrefs.SetInt("Track3", 1);
			PlayerPrefs.SetInt("TrackBought", 3);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted3") == 8)
		{
			PlayerPrefs.SetInt("Track4", 1);
			PlayerPrefs.SetInt("TrackBought", 4);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted4") == 8)
		{
			PlayerPrefs.SetInt("Track5", 1);
			PlayerPrefs.SetInt("TrackBought", 5);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted5") == 8)
		{
			PlayerPrefs.SetInt("Track6", 1);
			PlayerPrefs.SetInt("TrackBought", 6);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted6") == 8)
		{
			PlayerPrefs.SetInt("Track7", 1);
			PlayerPrefs.SetInt("TrackBought", 7);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted7") == 8)
		{
			PlayerPrefs.SetInt("Track8", 1);
			PlayerPrefs.SetInt("TrackBought", 8);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted8") == 8)
		{
			PlayerPrefs.SetInt("Track9", 1);
			PlayerPrefs.SetInt("TrackBought", 9);
			PlayerPrefs.Save();
		}
		else if (PlayerPrefs.GetInt("LevelCompleted9") == 8)
		{
			PlayerPrefs.SetInt("Track10", 1);
			PlayerPrefs.SetInt("TrackBought", 10);
			PlayerPrefs.Save();
		}
		// Posted on every call, before any button branch.
		NotificationCenter.DefaultCenter().PostNotification(this, "LockedB");
		// The branches are separate ifs but all test the same value, so at most one of them runs.
		if (buttonPressed == 2)
		{
			if (PlayerPrefs.HasKey("Track2"))
			{
				if (PlayerPrefs.GetInt("Track2") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				// RequireReceiver makes Unity log an error when no component on this GameObject
				// has the method.
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				// The VPurchase argument depends on the button: 2–9 send 7–14, 10 sends 6, 11–15
				// send 1, 16–20 send 2, 21–25 send 3, 26–30 send 4, and 91 sends 15.
				this.gameObject.SendMessage("VPurchase", 7, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 3)
		{
			if (PlayerPrefs.HasKey("Track3"))
			{
				if (PlayerPrefs.GetInt("Track3") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 8, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 4)
		{
			if (PlayerPrefs.HasKey("Track4"))
			{
				if (PlayerPrefs.GetInt("Track4") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 9, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 5)
		{
			if (PlayerPrefs.HasKey("Track5"))
			{
				if (PlayerPrefs.GetInt("Track5") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 10, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 6)
		{
			if (PlayerPrefs.HasKey("Track6"))
			{
				if (PlayerPrefs.GetInt("Track6") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 11, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 7)
		{
			if (PlayerPrefs.HasKey("Track7"))
			{
				if (PlayerPrefs.GetInt("Track7") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 12, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 8)
		{
			if (PlayerPrefs.HasKey("Track8"))
			{
				if (PlayerPrefs.GetInt("Track8") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 13, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 9)
		{
			if (PlayerPrefs.HasKey("Track9"))
			{
				if (PlayerPrefs.GetInt("Track9") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 14, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 10)
		{
			if (PlayerPrefs.HasKey("Track10"))
			{
				if (PlayerPrefs.GetInt("Track10") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 6, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 11)
		{
			if (PlayerPrefs.HasKey("Track11"))
			{
				if (PlayerPrefs.GetInt("Track11") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				// All five buttons in a group send the same VPurchase value, so tempTrackNumber is
				// what keeps the exact button number.
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 1, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 12)
		{
			if (PlayerPrefs.HasKey("Track12"))
			{
				if (PlayerPrefs.GetInt("Track12") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 1, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 13)
		{
			if (PlayerPrefs.HasKey("Track13"))
			{
				if (PlayerPrefs.GetInt("Track13") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 1, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 14)
		{
			if (PlayerPrefs.HasKey("Track14"))
			{
				if (PlayerPrefs.GetInt("Track14") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 1, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 15)
		{
			if (PlayerPrefs.HasKey("Track15"))
			{
				if (PlayerPrefs.GetInt("Track15") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 1, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 16)
		{
			if (PlayerPrefs.HasKey("Track16"))
			{
				if (PlayerPrefs.GetInt("Track16") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 2, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 17)
		{
			if (PlayerPrefs.HasKey("Track17"))
			{
				if (PlayerPrefs.GetInt("Track17") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 2, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 18)
		{
			if (PlayerPrefs.HasKey("Track18"))
			{
				if (PlayerPrefs.GetInt("Track18") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 2, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 19)
		{
			if (PlayerPrefs.HasKey("Track19"))
			{
				if (PlayerPrefs.GetInt("Track19") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 2, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 20)
		{
			if (PlayerPrefs.HasKey("Track20"))
			{
				if (PlayerPrefs.GetInt("Track20") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 2, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 21)
		{
			if (PlayerPrefs.HasKey("Track21"))
			{
				if (PlayerPrefs.GetInt("Track21") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 3, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 22)
		{
			if (PlayerPrefs.HasKey("Track22"))
			{
				if (PlayerPrefs.GetInt("Track22") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 3, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 23)
		{
			if (PlayerPrefs.HasKey("Track23"))
			{
				if (PlayerPrefs.GetInt("Track23") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 3, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 24)
		{
			if (PlayerPrefs.HasKey("Track24"))
			{
				if (PlayerPrefs.GetInt("Track24") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 3, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 25)
		{
			if (PlayerPrefs.HasKey("Track25"))
			{
				if (PlayerPrefs.GetInt("Track25") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 3, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 26)
		{
			if (PlayerPrefs.HasKey("Track26"))
			{
				if (PlayerPrefs.GetInt("Track26") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 4, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 27)
		{
			if (PlayerPrefs.HasKey("Track27"))
			{
				if (PlayerPrefs.GetInt("Track27") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 4, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 28)
		{
			if (PlayerPrefs.HasKey("Track28"))
			{
				if (PlayerPrefs.GetInt("Track28") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 4, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 29)
		{
			if (PlayerPrefs.HasKey("Track29"))
			{
				if (PlayerPrefs.GetInt("Track29") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 4, SendMessageOptions.RequireReceiver);
			}
		}
		if (buttonPressed == 30)
		{
			if (PlayerPrefs.HasKey("Track30"))
			{
				if (PlayerPrefs.GetInt("Track30") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
					TrackSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				PlayerPrefs.SetInt("tempTrackNumber", buttonPressed);
				PlayerPrefs.Save();
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 4, SendMessageOptions.RequireReceiver);
			}
		}
		// When Track91 is already 1, this runs GetAll, which grants every track again and loads
		// StoreNew; it does not select a track.
		if (buttonPressed == 91)
		{
			if (PlayerPrefs.HasKey("Track91"))
			{
				if (PlayerPrefs.GetInt("Track91") == 1)
				{
					StartCoroutine_Auto(GetAll());
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				this.gameObject.SendMessage("VCheck", SendMessageOptions.RequireReceiver);
				this.gameObject.SendMessage("VPurchase", 15, SendMessageOptions.RequireReceiver);
			}
		}
		// Track 1 is selected with no key check.
		if (buttonPressed == 1)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "GUI2SetTrack", buttonPressed);
			TrackSelected();
		}
	}

	/// <summary>
	/// Handler for a completed purchase. Returning IEnumerator lets it wait before changing scene;
	/// the steps are in BoughtTEnumerator.
	/// </summary>
	public virtual IEnumerator BoughtT(Notification notification)
	{
		return new ManageTrack.BoughtTGenerator(notification, this).GetEnumerator();
	}

	/// <summary>
	/// Saves the selection so that MayGo restores it in a later Start, then marks the track part of
	/// the selection as done.
	/// </summary>
	public virtual void TrackSelected()
	{
		PlayerPrefs.SetInt("TrackSelected", buttonPressed);
		PlayerPrefs.Save();
		SelectionProcessTrack();
	}

	/// <summary>
	/// Any positive data marks the bike as chosen. A value of 0 or less does not clear an earlier
	/// 1.
	/// </summary>
	public virtual void SelectionProcessBike(Notification a)
	{
		validation = RuntimeServices.UnboxInt32(a.data);
		if (validation > 0)
		{
			bikeValid = 1;
		}
		Checkme();
	}

	/// <summary>
	/// Same rule as the bike handler, applied to the driver flag.
	/// </summary>
	public virtual void SelectionProcessDriver(Notification notification)
	{
		number = RuntimeServices.UnboxInt32(notification.data);
		if (number > 0)
		{
			driverValid = 1;
		}
		Checkme();
	}

	/// <summary>
	/// Every call from CheckPermission comes from a branch with buttonPressed between 1 and 30, so
	/// the track flag is set.
	/// </summary>
	public virtual void SelectionProcessTrack()
	{
		if (buttonPressed > 0)
		{
			dummySendMessage = 1;
		}
		Checkme();
	}

	/// <summary>
	/// Loads BeforeMainEmptyScene only when all three flags are 1, in whatever order they arrived.
	/// For example, track then bike gives 2 and nothing happens; the driver notification then makes
	/// 3. CancelInvok and Loading are posted before the load.
	/// </summary>
	public virtual void Checkme()
	{
		numberE = dummySendMessage + driverValid + bikeValid;
		if (numberE == 3)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "CancelInvok");
			NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
			numberE = 0;
			Application.LoadLevel("BeforeMainEmptyScene");
		}
		else
		{
			numberE = 0;
		}
	}

	/// <summary>
	/// Coroutine that grants every track; the steps are in GetAllEnumerator.
	/// </summary>
	public virtual IEnumerator GetAll()
	{
		return new ManageTrack.GetAllGenerator(this).GetEnumerator();
	}

	public virtual void Main()
	{
	}

	/// <summary>
	/// Wraps Start's steps; each GetEnumerator call returns a new StartEnumerator bound to the same
	/// owner.
	/// </summary>
	[Serializable]
	internal sealed class StartGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal ManageTrack owner;

		public StartGenerator(ManageTrack a)
		{
			owner = a;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ManageTrack.StartGenerator.StartEnumerator(owner);
		}

		/// <summary>
		/// Holds the owner and the resume state that MoveNext switches on.
		/// </summary>
		[Serializable]
		internal sealed class StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal ManageTrack owner;

			public StartEnumerator(ManageTrack a)
			{
				owner = a;
			}

			/// <summary>
			/// The first call runs all the setup and returns true after queuing a 0.1 s wait with
			/// state 2. The call after the wait falls through to MayGo and returns false, ending
			/// the coroutine. State 1 returns false at once.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					owner.indexStart = 1;
					owner.tracknum = 1;
					owner.tracknumDummy = 1;
					owner.trackStart = 1;
					// The six names match the handler methods of this class.
					NotificationCenter.DefaultCenter().AddObserver(owner, "GoBackTrack");
					NotificationCenter.DefaultCenter().AddObserver(owner, "GoAheadTrack");
					NotificationCenter.DefaultCenter().AddObserver(owner, "ButtonPressedTrack");
					NotificationCenter.DefaultCenter().AddObserver(owner, "SelectionProcessBike");
					NotificationCenter.DefaultCenter().AddObserver(owner, "SelectionProcessDriver");
					NotificationCenter.DefaultCenter().AddObserver(owner, "BoughtT");
					// Positions must exist before MayGo can reach SolutionAtWork.
					owner.CalculatePositions();
					// MeasuringInternal only ever sets these flags to true, so they are cleared
					// first.
					owner.hasCat11 = false;
					owner.hasCat16 = false;
					owner.hasCat21 = false;
					owner.hasCat26 = false;
					owner.hasCat91 = false;
					owner.MeasuringInternal();
					// count depends on maxTracks, so it has to follow MeasuringInternal; a
					// maxTracks of 15 gives 12.
					owner.count = owner.maxTracks - 3;
					// Uses the flags that MeasuringInternal has just set.
					owner.WholeNewBeginning();
					// From here a track, a bike and a driver must all arrive again before Checkme
					// can load the scene.
					owner.buttonPressed = 0;
					owner.validation = 0;
					owner.number = 0;
					owner.numberE = 0;
					owner.bikeValid = 0;
					owner.driverValid = 0;
					owner.dummySendMessage = 0;
					// With buttonPressed at 0, this runs only the level-progress unlock and posts
					// LockedB.
					owner.CheckPermission();
					Yield(2, new WaitForSeconds(0.1f));
					return true;
				case 2:
					break;
				// YieldDefault(1) on the last step leaves state 1, so any further MoveNext returns
				// false.
				case 1:
					return false;
				}
				owner.MayGo();
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Captures the notification and the owner so the enumerator can read the bought number.
	/// </summary>
	[Serializable]
	internal sealed class BoughtTGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Notification notification;

		internal ManageTrack owner;

		public BoughtTGenerator(Notification a, ManageTrack manageTrack)
		{
			notification = a;
			owner = manageTrack;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ManageTrack.BoughtTGenerator.BoughtTEnumerator(notification, owner);
		}

		[Serializable]
		internal sealed class BoughtTEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Notification notification;

			internal ManageTrack owner;

			public BoughtTEnumerator(Notification a, ManageTrack x)
			{
				notification = a;
				owner = x;
			}

			/// <summary>
			/// Stores the bought number and, for 2–30, writes TrackN = 1 and TrackBought; for 91 it
			/// starts GetAll. It then treats the number as a button press, so CheckPermission
			/// selects it. After 0.5 s it posts NotLoading and loads StoreNew2.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					// The notification data is unboxed as an int; values outside 2–30 and 91 match
					// no grant below.
					owner.boughtTrack = RuntimeServices.UnboxInt32(notification.data);
					if (owner.boughtTrack == 2)
					{
						PlayerPrefs.SetInt("Track2", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 3)
					{
						PlayerPrefs.SetInt("Track3", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 4)
					{
						PlayerPrefs.SetInt("Track4", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 5)
					{
						PlayerPrefs.SetInt("Track5", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 6)
					{
						PlayerPrefs.SetInt("Track6", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 7)
					{
						PlayerPrefs.SetInt("Track7", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 8)
					{
						PlayerPrefs.SetInt("Track8", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 9)
					{
						PlayerPrefs.SetInt("Track9", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 10)
					{
						PlayerPrefs.SetInt("Track10", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 11)
					{
						PlayerPrefs.SetInt("Track11", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 12)
					{
						PlayerPrefs.SetInt("Track12", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 13)
					{
						PlayerPrefs.SetInt("Track13", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 14)
					{
						PlayerPrefs.SetInt("Track14", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 15)
					{
						PlayerPrefs.SetInt("Track15", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 16)
					{
						PlayerPrefs.SetInt("Track16", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 17)
					{
						PlayerPrefs.SetInt("Track17", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 18)
					{
						PlayerPrefs.SetInt("Track18", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 19)
					{
						PlayerPrefs.SetInt("Track19", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 20)
					{
						PlayerPrefs.SetInt("Track20", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 21)
					{
						PlayerPrefs.SetInt("Track21", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 22)
					{
						PlayerPrefs.SetInt("Track22", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 23)
					{
						PlayerPrefs.SetInt("Track23", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 24)
					{
						PlayerPrefs.SetInt("Track24", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 25)
					{
						PlayerPrefs.SetInt("Track25", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 26)
					{
						PlayerPrefs.SetInt("Track26", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 27)
					{
						PlayerPrefs.SetInt("Track27", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 28)
					{
						PlayerPrefs.SetInt("Track28", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 29)
					{
						PlayerPrefs.SetInt("Track29", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 30)
					{
						PlayerPrefs.SetInt("Track30", 1);
						PlayerPrefs.SetInt("TrackBought", owner.boughtTrack);
						PlayerPrefs.Save();
					}
					if (owner.boughtTrack == 91)
					{
						owner.StartCoroutine_Auto(owner.GetAll());
					}
					// Posted for every value, including ones that no branch above handles.
					NotificationCenter.DefaultCenter().PostNotification(owner, "BoughtTrack", owner.boughtTrack);
					NotificationCenter.DefaultCenter().PostNotification(owner, "LockedA", owner.boughtTrack);
					// CheckPermission now finds TrackN = 1 and selects the track. Through Checkme
					// this can call Application.LoadLevel for BeforeMainEmptyScene if the bike and
					// driver are already chosen.
					owner.buttonPressed = owner.boughtTrack;
					owner.CheckPermission();
					Yield(2, new WaitForSeconds(0.5f));
					return true;
				case 2:
					NotificationCenter.DefaultCenter().PostNotification(owner, "NotLoading");
					Application.LoadLevel("StoreNew2");
					YieldDefault(1);
					break;
				case 1:
					break;
				}
				return false;
			}
		}
	}

	/// <summary>
	/// Wraps the unlock-all steps for a given owner.
	/// </summary>
	[Serializable]
	internal sealed class GetAllGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal ManageTrack owner;

		public GetAllGenerator(ManageTrack a)
		{
			owner = a;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ManageTrack.GetAllGenerator.GetAllEnumerator(owner);
		}

		[Serializable]
		internal sealed class GetAllEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal ManageTrack owner;

			public GetAllEnumerator(ManageTrack a)
			{
				owner = a;
			}

			/// <summary>
			/// Sets Track2–Track30 and Track91 to 1; Track1 needs no key in CheckPermission.
			/// TrackBought is written repeatedly, so only its last value, 91, remains. It then
			/// saves, waits 0.2 s, posts NotLoading and loads StoreNew.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					PlayerPrefs.SetInt("Track2", 1);
					PlayerPrefs.SetInt("Track3", 1);
					PlayerPrefs.SetInt("Track4", 1);
					PlayerPrefs.SetInt("Track5", 1);
					PlayerPrefs.SetInt("Track6", 1);
					PlayerPrefs.SetInt("Track7", 1);
					PlayerPrefs.SetInt("Track8", 1);
					PlayerPrefs.SetInt("Track9", 1);
					PlayerPrefs.SetInt("Track10", 1);
					PlayerPrefs.SetInt("Track11", 1);
					PlayerPrefs.SetInt("Track12", 1);
					PlayerPrefs.SetInt("Track13", 1);
					PlayerPrefs.SetInt("Track14", 1);
					PlayerPrefs.SetInt("Track15", 1);
					PlayerPrefs.SetInt("Track16", 1);
					PlayerPrefs.SetInt("Track17", 1);
					PlayerPrefs.SetInt("Track18", 1);
					PlayerPrefs.SetInt("Track19", 1);
					PlayerPrefs.SetInt("Track20", 1);
					PlayerPrefs.SetInt("Track21", 1);
					PlayerPrefs.SetInt("Track22", 1);
					PlayerPrefs.SetInt("Track23", 1);
					PlayerPrefs.SetInt("Track24", 1);
					PlayerPrefs.SetInt("Track25", 1);
					PlayerPrefs.SetInt("Track26", 1);
					PlayerPrefs.SetInt("Track27", 1);
					PlayerPrefs.SetInt("Track28", 1);
					PlayerPrefs.SetInt("Track29", 1);
					PlayerPrefs.SetInt("Track30", 1);
					PlayerPrefs.SetInt("Track91", 1);
					PlayerPrefs.SetInt("TrackBought", 1);
					PlayerPrefs.SetInt("TrackBought", 2);
					PlayerPrefs.SetInt("TrackBought", 3);
					PlayerPrefs.SetInt("TrackBought", 4);
					PlayerPrefs.SetInt("TrackBought", 5);
					PlayerPrefs.SetInt("TrackBought", 6);
					PlayerPrefs.SetInt("TrackBought", 7);
					PlayerPrefs.SetInt("TrackBought", 8);
					PlayerPrefs.SetInt("TrackBought", 9);
					PlayerPrefs.SetInt("TrackBought", 10);
					PlayerPrefs.SetInt("TrackBought", 11);
					PlayerPrefs.SetInt("TrackBought", 12);
					PlayerPrefs.SetInt("TrackBought", 13);
					PlayerPrefs.SetInt("TrackBought", 14);
					PlayerPrefs.SetInt("TrackBought", 15);
					PlayerPrefs.SetInt("TrackBought", 16);
					PlayerPrefs.SetInt("TrackBought", 17);
					PlayerPrefs.SetInt("TrackBought", 18);
					PlayerPrefs.SetInt("TrackBought", 19);
					PlayerPrefs.SetInt("TrackBought", 20);
					PlayerPrefs.SetInt("TrackBought", 21);
					PlayerPrefs.SetInt("TrackBought", 22);
					PlayerPrefs.SetInt("TrackBought", 23);
					PlayerPrefs.SetInt("TrackBought", 24);
					PlayerPrefs.SetInt("TrackBought", 25);
					PlayerPrefs.SetInt("TrackBought", 26);
					PlayerPrefs.SetInt("TrackBought", 27);
					PlayerPrefs.SetInt("TrackBought", 28);
					PlayerPrefs.SetInt("TrackBought", 29);
					PlayerPrefs.SetInt("TrackBought", 30);
					PlayerPrefs.SetInt("TrackBought", 91);
					// Written to disk before the wait and the scene change.
					PlayerPrefs.Save();
					Yield(2, new WaitForSeconds(0.2f));
					return true;
				case 2:
					NotificationCenter.DefaultCenter().PostNotification(owner, "NotLoading");
					Application.LoadLevel("StoreNew");
					YieldDefault(1);
					break;
				case 1:
					break;
				}
				return false;
			}
		}
	}
}
