/*
 * Turns left-half touches into brake notifications and manages a GUITexture brake button. Start
 * measures the screen, sizes the texture and subscribes to four notifications. Touch polling in
 * Update stays off until the first Accelerate notification. After that, Refresh toggles the button
 * and polling, invisible forces them back on, and FinishedLevel hides and stops them. The turnOn,
 * turnOff and pressed flags are the state these handlers share.
 */
using System;

using UnityEngine;

[RequireComponent(typeof(GUITexture)), Serializable]
public class Brakes : MonoBehaviour
{
	private int brakeInt;

	private float brakesValue;

	private float decelerateValue;

	private bool turnOn;

	private bool pressed;

	private bool turnOff;

	private float leftScreen;

	private float releaseYButton;

	public Brakes()
	{
		// Counts presses: it goes up once for each new touch that posts a brake notification.
		this.brakeInt = 1;
		// Value posted for new, moving and stationary touches. decelerateValue is never assigned
		// here.
		this.brakesValue = -1f;
	}

	public virtual void Start()
	{
		this.leftScreen = (float)Screen.width / 2f;
		// Touch y is measured from the bottom, so this limit leaves out the top 12 percent of the
		// screen; a 768-pixel-high screen gives 675.84.
		this.releaseYButton = (float)Screen.height / 100 * 88;
		this.TexturePosition();
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this, "invisible");
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "Accelerate");
		this.turnOn = false;
		this.pressed = false;
		this.turnOff = true;
	}

	public virtual void Update()
	{
		if (this.turnOn)
		{
			int num = 0;
			int touchCount = Input.touchCount;
			while (num < touchCount)
			{
				Touch touch = Input.GetTouch(num);
				// A touch posts on every frame it is new, moving or stationary inside the zone, so
				// a held finger sends one notification per frame; ended and cancelled touches post
				// nothing.
				if (touch.phase == TouchPhase.Began)
				{
					if (touch.position.x < this.leftScreen)
					{
						if (touch.position.y < this.releaseYButton)
						{
							this.brakeInt++;
							NotificationCenter.DefaultCenter().PostNotification(this, "Brakes", this.brakesValue);
						}
					}
				}
				if (touch.phase == TouchPhase.Moved)
				{
					if (touch.position.x < this.leftScreen)
					{
						if (touch.position.y < this.releaseYButton)
						{
							NotificationCenter.DefaultCenter().PostNotification(this, "Brakes", this.brakesValue);
						}
					}
				}
				if (touch.phase == TouchPhase.Stationary)
				{
					if (touch.position.x < this.leftScreen)
					{
						if (touch.position.y < this.releaseYButton)
						{
							NotificationCenter.DefaultCenter().PostNotification(this, "Brakes", this.brakesValue);
						}
					}
				}
				num++;
			}
		}
	}

	public virtual void Accelerate()
	{
		// Only the first Accelerate has any effect, because turnOff is cleared here and nothing in
		// this class sets it back to true.
		if (this.turnOff)
		{
			this.turnOn = true;
			this.turnOff = false;
			// Bikes 5 and 6 set pressed; any other BikeChosen value clears it.
			if (PlayerPrefs.GetInt("BikeChosen") == 5)
			{
				this.pressed = true;
			}
			else
			{
				if (PlayerPrefs.GetInt("BikeChosen") == 6)
				{
					this.pressed = true;
				}
				else
				{
					this.pressed = false;
				}
			}
			return;
		}
	}

	public virtual void Refresh()
	{
		// If the button is hidden, it is shown and polling resumes, but only if Accelerate has
		// already run; if it is visible, it is hidden and polling stops.
		if (!this.guiTexture.enabled)
		{
			this.guiTexture.enabled = true;
			if (!this.turnOff)
			{
				if (PlayerPrefs.GetInt("BikeChosen") == 5)
				{
					this.pressed = true;
				}
				else
				{
					if (PlayerPrefs.GetInt("BikeChosen") == 6)
					{
						this.pressed = true;
					}
					else
					{
						this.pressed = false;
					}
				}
				this.turnOn = true;
				return;
			}
			return;
		}
		this.guiTexture.enabled = false;
		this.pressed = false;
		this.turnOn = false;
	}

	public virtual void invisible()
	{
		this.guiTexture.enabled = true;
		if (!this.turnOff)
		{
			if (PlayerPrefs.GetInt("BikeChosen") == 5)
			{
				this.pressed = true;
			}
			else
			{
				if (PlayerPrefs.GetInt("BikeChosen") == 6)
				{
					this.pressed = true;
				}
				else
				{
					this.pressed = false;
				}
			}
			this.turnOn = true;
			return;
		}
		return;
	}

	public virtual void TexturePosition()
	{
		// Screen.width / 100 is integer division, so the width is cut to whole hundreds first:
		// 1024 gives 10 * 0.7815 = 7.815 pixels for x.
		float num = Screen.width / 100 * 0.7815f;
		Rect pixelInset = this.guiTexture.pixelInset;
		pixelInset.x = num;
		this.guiTexture.pixelInset = pixelInset;
		float num2 = Screen.height / 100 * 1.0417f;
		Rect pixelInset2 = this.guiTexture.pixelInset;
		pixelInset2.y = num2;
		this.guiTexture.pixelInset = pixelInset2;
		float num3 = Screen.width / 100 * 9.766f;
		Rect pixelInset3 = this.guiTexture.pixelInset;
		pixelInset3.width = num3;
		this.guiTexture.pixelInset = pixelInset3;
		float num4 = Screen.height / 100 * 13.8025f;
		Rect pixelInset4 = this.guiTexture.pixelInset;
		pixelInset4.height = num4;
		this.guiTexture.pixelInset = pixelInset4;
	}

	public virtual void FinishedLevel()
	{
		this.guiTexture.enabled = false;
		this.pressed = false;
		this.turnOn = false;
	}
}
