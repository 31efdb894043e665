/*
 * Places a GUIText caption from the screen size and shows it only while the page number from
 * "Count" notifications, such as those ManageBike posts, is 2 or 3. The caption starts blank.
 * Screens narrower than 481 or wider than 1024 pixels destroy the object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class BTextCrashProof1 : MonoBehaviour
{
	private int count;

	public BTextCrashProof1()
	{
	}

	public virtual void Start()
	{
		TexturePosition();
		guiText.text = null;
		guiText.enabled = true;
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
	}

	public virtual void Count(Notification notification)
	{
		// The notification data is the page number. For example, pages 2 and 3 show the caption
		// and pages 1 and 4 clear it.
		count = RuntimeServices.UnboxInt32(notification.data);
		if (count == 2)
		{
			guiText.text = "Bike  doesn't  break";
		}
		else if (count == 3)
		{
			guiText.text = "Bike  doesn't  break";
		}
		else
		{
			guiText.text = null;
		}
	}

	public virtual void TexturePosition()
	{
		if (Screen.width > 480 && Screen.width <= 1024)
		{
			guiText.enabled = true;
		}
		else
		{
			guiText.enabled = false;
			// Destroy takes effect after the current frame, so the offset code below still runs.
			UnityEngine.Object.Destroy(gameObject);
		}
		// A width of 1024 gives x = 10.24 × 23.4375 = 240 pixels.
		float offsetX = Screen.width / 100f * 23.4375f;
		Vector2 offset = guiText.pixelOffset;
		offset.x = offsetX;
		guiText.pixelOffset = offset;
		float offsetY = Screen.height / 100f * 65.625f;
		offset = guiText.pixelOffset;
		offset.y = offsetY;
		guiText.pixelOffset = offset;
	}

	public virtual void Main()
	{
	}
}
