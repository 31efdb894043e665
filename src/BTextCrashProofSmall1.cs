/*
 * The same caption logic as the mid-size labels, kept only on screens at most 480 pixels wide. The
 * caption starts blank and shows while the page number from "Count" notifications is 2 or 3.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class BTextCrashProofSmall1 : MonoBehaviour
{
	private int count;

	public BTextCrashProofSmall1()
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
		// For example, page 2 or 3 shows the caption and page 1 or 4 clears it.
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
		if (Screen.width > 480)
		{
			guiText.enabled = false;
			// Destroy takes effect after the current frame, so the offset code below still runs.
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			guiText.enabled = true;
		}
		// A width of 480 gives x = 4.8 × 23.4375 = 112.5, and a height of 320 gives y = 3.2 ×
		// 65.625 = 210.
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
