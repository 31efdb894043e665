/*
 * The same caption logic as the mid-size labels, kept only on screens wider than 1024 pixels. The
 * caption starts visible and shows while the page number from "Count" notifications is 1 or 2.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class BTextCrashProofBig2 : MonoBehaviour
{
	private int count;

	public BTextCrashProofBig2()
	{
	}

	public virtual void Start()
	{
		TexturePosition();
		guiText.text = "Bike  doesn't  break";
		guiText.enabled = true;
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
	}

	public virtual void Count(Notification notification)
	{
		// For example, page 3 or 4 clears the caption and page 1 or 2 restores it.
		count = RuntimeServices.UnboxInt32(notification.data);
		if (count == 1)
		{
			guiText.text = "Bike  doesn't  break";
		}
		else if (count == 2)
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
		if (Screen.width > 1024)
		{
			guiText.enabled = true;
		}
		else
		{
			guiText.enabled = false;
			// Destroy takes effect after the current frame, so the offset code below still runs.
			UnityEngine.Object.Destroy(gameObject);
		}
		// A width of 2048 gives x = 20.48 × 49.492188 ≈ 1013.6 pixels.
		float offsetX = Screen.width / 100f * 49.492188f;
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
