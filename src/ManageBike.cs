/*
 * Runs a paged bike picker that shows six bikes three at a time across pages 1 to 4, and handles
 * choosing and unlocking them. All traffic goes through the notification center. Each page change
 * posts "Count" with the new page, then one x position per image and button slot, with 0 for slots
 * off the page. A press sets selectedBike and calls CheckPermission, which either selects the bike
 * or starts a purchase through SendMessage. BoughtB later stores the purchase flag and runs
 * CheckPermission again. The selection is saved in PlayerPrefs under BikeChosen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class ManageBike : MonoBehaviour
{
	/// <summary>
	/// Left x of each button slot, shifted right of the matching image. CalculatePositions sets
	/// these.
	/// </summary>
	private float buttonPos1;

	private float buttonPos2;

	private float buttonPos3;

	/// <summary>
	/// Left, centre and right x of the image slots on a page. CalculatePositions sets these from
	/// the screen width.
	/// </summary>
	private float imagePos1;

	private float imagePos2;

	private float imagePos3;

	/// <summary>
	/// Moves in step with pageIndex. Both start at 1, and the guards in GoBackBike and GoAheadBike
	/// keep them between 1 and 4.
	/// </summary>
	private int currentIndex;

	private int bikeCount;

	private int pageIndex;

	/// <summary>
	/// Highest currentIndex from which GoAheadBike may still advance. Start sets it to 3.
	/// </summary>
	private int maxIndex;

	/// <summary>
	/// Bike number from the last press. CheckPermission, BoughtB and BikeSelected all read it.
	/// </summary>
	private int selectedBike;

	private int boughtBike;

	private string statusText;

	private StoreKitGUIManagerEldaza storeManager;

	public ManageBike()
	{
	}

	/// <summary>
	/// When the marker key is absent, this resets the stored choice to bike 1 and writes the
	/// marker. Later launches then leave BikeChosen untouched.
	/// </summary>
	public virtual void Awake()
	{
		if (!PlayerPrefs.HasKey("BikesDeletedjustOnce"))
		{
			PlayerPrefs.SetInt("BikeChosen", 1);
			PlayerPrefs.SetInt("BikesDeletedjustOnce", 1);
			// Writes the keys to disk now rather than waiting for the normal write on quit.
			PlayerPrefs.Save();
		}
	}

	public virtual void Start()
	{
		currentIndex = 1;
		pageIndex = 1;
		bikeCount = 6;
		selectedBike = 0;
		NotificationCenter.DefaultCenter().AddObserver(this, "GoBackBike");
		NotificationCenter.DefaultCenter().AddObserver(this, "GoAheadBike");
		NotificationCenter.DefaultCenter().AddObserver(this, "ButtonPressedBike");
		NotificationCenter.DefaultCenter().AddObserver(this, "BoughtB");
		// Positions must exist before any paging post sends them.
		CalculatePositions();
		// Six bikes three per page give 6 − 3 + 1 = 4 pages, so currentIndex may reach 4.
		maxIndex = bikeCount - 3;
	}

	/// <summary>
	/// Steps back one page unless already on page 1. It posts the new page as "Count" for the
	/// caption labels, then a position for every slot.
	/// </summary>
	public virtual void GoBackBike()
	{
		if (currentIndex >= 2)
		{
			currentIndex--;
			pageIndex--;
			NotificationCenter.DefaultCenter().PostNotification(this, "Count", pageIndex);
			// Each page block posts the slots in the fixed order I1, I5, I6, I2, I3, I4, and the B
			// slots the same way. Page p gives the three slots starting at position p in that
			// order the left, centre and right positions, and 0 to the rest. For example, page 2
			// gives I5 = imagePos1, I6 = imagePos2 and I2 = imagePos3.
			if (pageIndex == 1)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI1", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI5", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI6", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI2", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI4", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB1", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB5", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB6", buttonPos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB2", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB4", 0f);
			}
			if (pageIndex == 2)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI5", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI6", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI2", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI4", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB5", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB6", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB2", buttonPos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB4", 0f);
			}
			if (pageIndex == 3)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI6", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI2", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI3", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI4", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB6", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB2", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB3", buttonPos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB4", 0f);
			}
			if (pageIndex == 4)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI6", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI2", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI3", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeI4", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB6", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB2", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB3", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveBackBikeB4", buttonPos3);
			}
		}
	}

	/// <summary>
	/// Advances one page while currentIndex ≤ maxIndex. Page 3 moves to 4, and page 4 stays put.
	/// The slot posts mirror GoBackBike under the MoveAhead names.
	/// </summary>
	public virtual void GoAheadBike()
	{
		if (currentIndex <= maxIndex)
		{
			currentIndex++;
			pageIndex++;
			NotificationCenter.DefaultCenter().PostNotification(this, "Count", pageIndex);
			if (pageIndex == 1)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI1", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI5", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI6", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI2", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI4", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB1", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB5", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB6", buttonPos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB2", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB4", 0f);
			}
			if (pageIndex == 2)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI5", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI6", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI2", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI4", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB5", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB6", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB2", buttonPos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB3", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB4", 0f);
			}
			if (pageIndex == 3)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI6", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI2", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI3", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI4", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB6", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB2", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB3", buttonPos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB4", 0f);
			}
			if (pageIndex == 4)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI6", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI2", imagePos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI3", imagePos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeI4", imagePos3);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB1", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB5", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB6", 0f);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB2", buttonPos1);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB3", buttonPos2);
				NotificationCenter.DefaultCenter().PostNotification(this, "MoveAheadBikeB4", buttonPos3);
			}
		}
	}

	/// <summary>
	/// Recomputes every slot position from the current screen width, so it must run again if the
	/// width changes.
	/// </summary>
	public virtual void CalculatePositions()
	{
		// A width of 1024 gives a left margin of 10.24 × 13.671875 = 140.
		imagePos1 = Screen.width / 100f * 13.671875f;
		// Centres a span 20% of the width wide. A width of 1024 gives 512 − 102.4 = 409.6.
		imagePos2 = Screen.width / 2f - Screen.width / 100f * 20f / 2;
		// Leaves the same 13.671875% margin on the right as imagePos1 leaves on the left. A width
		// of 1024 gives 1024 − (140 + 204.8) = 679.2.
		imagePos3 = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f);
		// Each button sits one eighth of 16.113281% of the width right of its image. At a width of
		// 1024 that shift is about 20.6, giving about 160.6, 430.2 and 699.8.
		buttonPos1 = Screen.width / 100f * 13.671875f + Screen.width / 100f * 16.113281f / 8f;
		buttonPos2 = Screen.width / 2f - Screen.width / 100f * 20f / 2 + Screen.width / 100f * 16.113281f / 8f;
		buttonPos3 = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f) + Screen.width / 100f * 16.113281f / 8f;
	}

	public virtual void ButtonPressedBike(Notification notification)
	{
		// The notification data carries the pressed bike number.
		selectedBike = RuntimeServices.UnboxInt32(notification.data);
		CheckPermission();
	}

	/// <summary>
	/// Bikes below 5 are selected at once. Bikes 5 and 6 need a stored flag: a flag equal to 1
	/// selects, a flag with any other value does nothing, and a missing flag posts "Loading" and
	/// asks this object's components to check and purchase. Numbers above 6 do nothing.
	/// </summary>
	public virtual void CheckPermission()
	{
		if (selectedBike == 5)
		{
			if (PlayerPrefs.HasKey("Bike5"))
			{
				if (PlayerPrefs.GetInt("Bike5") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2Set", selectedBike);
					BikeSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				// SendMessage without options requires a receiver, as the explicit calls below do,
				// so a missing handler logs an error.
				gameObject.SendMessage("VCheck");
				gameObject.SendMessage("VPurchase", 0, SendMessageOptions.RequireReceiver);
			}
		}
		if (selectedBike == 6)
		{
			if (PlayerPrefs.HasKey("Bike6"))
			{
				if (PlayerPrefs.GetInt("Bike6") == 1)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "GUI2Set", selectedBike);
					BikeSelected();
				}
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Loading");
				gameObject.SendMessage("VCheck", 0, SendMessageOptions.RequireReceiver);
				gameObject.SendMessage("VPurchase", 5, SendMessageOptions.RequireReceiver);
			}
		}
		// This branch also accepts 0 and negative numbers, which are selected like any other.
		if (selectedBike < 5)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "GUI2Set", selectedBike);
			BikeSelected();
		}
	}

	/// <summary>
	/// The data gives the bought bike. Only 5 and 6 set a flag, post "BoughtBike" with selectedBike
	/// rather than boughtBike, and re-run CheckPermission on selectedBike against the updated
	/// flags. "NotLoading" is posted for any number and ends the loading state that CheckPermission
	/// began.
	/// </summary>
	public virtual void BoughtB(Notification notification)
	{
		boughtBike = RuntimeServices.UnboxInt32(notification.data);
		if (boughtBike == 5)
		{
			PlayerPrefs.SetInt("Bike5", 1);
			PlayerPrefs.Save();
			NotificationCenter.DefaultCenter().PostNotification(this, "BoughtBike", selectedBike);
			CheckPermission();
		}
		if (boughtBike == 6)
		{
			PlayerPrefs.SetInt("Bike6", 1);
			PlayerPrefs.Save();
			NotificationCenter.DefaultCenter().PostNotification(this, "BoughtBike", selectedBike);
			CheckPermission();
		}
		NotificationCenter.DefaultCenter().PostNotification(this, "NotLoading");
	}

	/// <summary>
	/// Saves the choice under the key that Awake seeds on first launch, then announces it with the
	/// bike number.
	/// </summary>
	public virtual void BikeSelected()
	{
		PlayerPrefs.SetInt("BikeChosen", selectedBike);
		PlayerPrefs.Save();
		NotificationCenter.DefaultCenter().PostNotification(this, "SelectionProcessBike", selectedBike);
	}

	public virtual void Main()
	{
	}
}
