using System;

using UnityEngine;

/// <summary>
/// Turns touches on the left half of the screen, below the top strip, into "Brakes" notifications.
/// Input is live only while turnOn is set.
/// </summary>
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
		this.brakeInt = 1;
		// Value posted for new, moving and stationary touches. decelerateValue is never assigned
		// here.
		this.brakesValue = -1f;
	}

	public virtual void Start()
	{
		// Touch y counts from the bottom, so the top 12% of the screen is ignored. A
		// 480-pixel-high screen gives a limit of 422.4.
		this.leftScreen = (float)Screen.width / 2f;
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
		// turnOn is set only by Accelerate, Refresh and invisible, so no brake input is read
		// before the first Accelerate.
		bool flag = this.turnOn;
		bool flag2 = flag;
		if (flag2)
		{
			int num = 0;
			int touchCount = Input.touchCount;
			while (num < touchCount)
			{
				Touch touch = Input.GetTouch(num);
				bool flag3 = touch.phase == TouchPhase.Began;
				bool flag4 = flag3;
				if (flag4)
				{
					bool flag5 = touch.position.x < this.leftScreen;
					bool flag6 = flag5;
					if (flag6)
					{
						bool flag7 = touch.position.y < this.releaseYButton;
						bool flag8 = flag7;
						if (flag8)
						{
							this.brakeInt++;
							NotificationCenter.DefaultCenter().PostNotification(this, "Brakes", this.brakesValue);
						}
					}
				}
				bool flag9 = touch.phase == TouchPhase.Moved;
				bool flag10 = flag9;
				if (flag10)
				{
					bool flag11 = touch.position.x < this.leftScreen;
					bool flag12 = flag11;
					if (flag12)
					{
						bool flag13 = touch.position.y < this.releaseYButton;
						bool flag14 = flag13;
						if (flag14)
						{
							NotificationCenter.DefaultCenter().PostNotification(this, "Brakes", this.brakesValue);
						}
					}
				}
				bool flag15 = touch.phase == TouchPhase.Stationary;
				bool flag16 = flag15;
				if (flag16)
				{
					bool flag17 = touch.position.x < this.leftScreen;
					bool flag18 = flag17;
					if (flag18)
					{
						bool flag19 = touch.position.y < this.releaseYButton;
						bool flag20 = flag19;
						if (flag20)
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
		// turnOff is true only until the first Accelerate, so later calls do nothing.
		bool flag = this.turnOff;
		bool flag2 = flag;
		if (flag2)
		{
			this.turnOn = true;
			this.turnOff = false;
			// pressed is set to true only for bikes 5 and 6.
			bool flag3 = PlayerPrefs.GetInt("BikeChosen") == 5;
			bool flag4 = flag3;
			if (flag4)
			{
				this.pressed = true;
			}
			else
			{
				bool flag5 = PlayerPrefs.GetInt("BikeChosen") == 6;
				bool flag6 = flag5;
				if (flag6)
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

	/// <summary>
	/// Toggles the control. Showing it re-arms input only once racing has started. Hiding it always
	/// stops input.
	/// </summary>
	public virtual void Refresh()
	{
		bool enabled = this.guiTexture.enabled;
		bool flag = !enabled;
		if (flag)
		{
			this.guiTexture.enabled = true;
			bool flag2 = !this.turnOff;
			bool flag3 = flag2;
			if (flag3)
			{
				bool flag4 = PlayerPrefs.GetInt("BikeChosen") == 5;
				bool flag5 = flag4;
				if (flag5)
				{
					this.pressed = true;
				}
				else
				{
					bool flag6 = PlayerPrefs.GetInt("BikeChosen") == 6;
					bool flag7 = flag6;
					if (flag7)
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
		bool flag = !this.turnOff;
		bool flag2 = flag;
		if (flag2)
		{
			bool flag3 = PlayerPrefs.GetInt("BikeChosen") == 5;
			bool flag4 = flag3;
			if (flag4)
			{
				this.pressed = true;
			}
			else
			{
				bool flag5 = PlayerPrefs.GetInt("BikeChosen") == 6;
				bool flag6 = flag5;
				if (flag6)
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
		// Screen.width / 100 is integer division. A width of 1024 gives 10 * 0.7815 = 7.815.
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

	/// <summary>
	/// turnOff stays false after this, so Accelerate will not re-arm input. Only Refresh or
	/// invisible can.
	/// </summary>
	public virtual void FinishedLevel()
	{
		this.guiTexture.enabled = false;
		this.pressed = false;
		this.turnOn = false;
	}
}
