/*
 * Turns touches on the right half of the screen, below its top strip, into "Accelerate"
 * notifications, and places a button texture near the bottom-right corner. Start positions the
 * texture, registers for four notifications and leaves input off. StartSession or invisible turn
 * input on, Refresh toggles texture and input together, and FinishedLevel turns both off.
 * Accelerate carries zero until StartSession sets accelerateValue to one.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonAccelerate : MonoBehaviour
{
	private int touches;

	private float accelerateValue;

	private float unAccelerateValue;

	private bool active;

	private float widthMid;

	private float heightLim;

	/// <summary>
	/// -1 means no finger is tracked; it holds the last finger that sent accelerateValue and is
	/// reset when a touch ends.
	/// </summary>
	private int accelFinger = -1;

	public virtual void Start()
	{
		widthMid = (float)Screen.width / 2f;
		// Integer division runs first: a 1080-pixel-high screen gives 10 * 88 = 880, so touches in
		// roughly the top 12% are ignored.
		heightLim = Screen.height / 100 * 88;
		guiTexture.enabled = true;
		TexturePosition();
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this, "invisible");
		NotificationCenter.DefaultCenter().AddObserver(this, "StartSession");
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		accelerateValue = 0;
		unAccelerateValue = 0;
		active = false;
	}

	public virtual void Update()
	{
		if (active)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began && touch.position.x > widthMid && touch.position.y < heightLim)
				{
					touches++;
					accelFinger = touch.fingerId;
					NotificationCenter.DefaultCenter().PostNotification(this, "Accelerate", accelerateValue);
				}
				// A held, unmoving touch posts again every frame for as long as it rests in the
				// zone.
				if (touch.phase == TouchPhase.Stationary && touch.position.x > widthMid && touch.position.y < heightLim)
				{
					touches++;
					accelFinger = touch.fingerId;
					NotificationCenter.DefaultCenter().PostNotification(this, "Accelerate", accelerateValue);
				}
				// A lift inside the zone, or of the touch that last accelerated, sends unAccelerateValue.
				if (touch.phase == TouchPhase.Ended && ((touch.position.x > widthMid && touch.position.y < heightLim) || touch.fingerId == accelFinger))
				{
					touches++;
					accelFinger = -1;
					NotificationCenter.DefaultCenter().PostNotification(this, "Accelerate", unAccelerateValue);
				}
			}
		}
	}

	public virtual void Refresh()
	{
		if (!guiTexture.enabled)
		{
			guiTexture.enabled = true;
			active = true;
		}
		else
		{
			guiTexture.enabled = false;
			active = false;
		}
	}

	public virtual void invisible()
	{
		guiTexture.enabled = true;
		active = true;
	}

	public virtual void StartSession()
	{
		active = true;
		accelerateValue = 1f;
	}

	public virtual void TexturePosition()
	{
		// Screen.width / 100 is integer division; at width 1024 it gives 10, so x = 1024 - 97.66 -
		// 7.815 = 918.525.
		float width = Screen.width - Screen.width / 100 * 9.766f - Screen.width / 100 * 0.7815f;
		// Rect is a struct, so each field is changed on a copy that is then assigned back to
		// pixelInset.
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = width;
		guiTexture.pixelInset = pixelInset;
		float height = Screen.height / 100 * 1.0417f;
		Rect pixelInset2 = guiTexture.pixelInset;
		pixelInset2.y = height;
		guiTexture.pixelInset = pixelInset2;
		float width2 = Screen.width / 100 * 9.766f;
		Rect pixelInset3 = guiTexture.pixelInset;
		pixelInset3.width = width2;
		guiTexture.pixelInset = pixelInset3;
		float height2 = Screen.height / 100 * 20.834f;
		Rect pixelInset4 = guiTexture.pixelInset;
		pixelInset4.height = height2;
		guiTexture.pixelInset = pixelInset4;
	}

	public virtual void FinishedLevel()
	{
		guiTexture.enabled = false;
		active = false;
	}
}
