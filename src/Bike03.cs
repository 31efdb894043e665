/*
 * Runs the same fade-in, slide and fade-out cycle as Bike02 for a third texture at the same
 * right-side position, and also announces each finished slide. Move notifications set the target
 * x, and Count sets the count whose change against the last settled one picks the direction.
 * Update fades alpha and, after fade-in, calls Movement, which posts "WorkingB" with the new count
 * when the texture snaps to its target. Nothing is posted when the count is unchanged, since that
 * path only stops movement.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Bike03 : MonoBehaviour
{
	/// <summary>
	/// Target x; zero requests fade-out.
	/// </summary>
	private float Bike3;

	private bool Ret03T;

	private bool Ret03;

	private bool Mov03;

	private float Cursor;

	private int Car3;

	/// <summary>
	/// Last settled count, starting at 1; updated only when a slide finishes.
	/// </summary>
	private int Car3a;

	public virtual void Start()
	{
		// Enabled only while TexturePosition runs, then hidden until a positive move notification.
		base.guiTexture.enabled = true;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeI3");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeI3");
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
		TexturePosition();
		base.guiTexture.enabled = false;
		Car3a = 1;
		Bike3 = 0f;
		Cursor = base.guiTexture.pixelInset.x;
	}

	public virtual void Update()
	{
		if (Ret03T)
		{
			if (base.guiTexture.color.a > 0f)
			{
				// Alpha falls 0.5 per second; from 0.5 that is about one second.
				float num = base.guiTexture.color.a - Time.deltaTime * 0.5f;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
			}
			// Clamp at zero against overshoot and disable.
			if (!(base.guiTexture.color.a > 0f))
			{
				Ret03T = false;
				int num2 = 0;
				Color color4 = base.guiTexture.color;
				color4.a = num2;
				base.guiTexture.color = color4;
				base.guiTexture.enabled = false;
			}
		}

		if (Ret03)
		{
			if (base.guiTexture.color.a < 0.5f)
			{
				float num3 = base.guiTexture.color.a + Time.deltaTime * 0.5f;
				Color color5 = base.guiTexture.color;
				color5.a = num3;
				base.guiTexture.color = color5;
			}
			// Clamp at 0.5 and start Movement.
			if (!(base.guiTexture.color.a < 0.5f))
			{
				float num4 = 0.5f;
				Color color6 = base.guiTexture.color;
				color6.a = num4;
				base.guiTexture.color = color6;
				Mov03 = true;
				Ret03 = false;
			}
		}

		if (Mov03)
		{
			Movement();
		}
	}

	public virtual void TexturePosition()
	{
		// Same right-side placement as Bike02: on 1024x768 the inset is x 679.2, y ≈ 536, 204.8 by
		// 153.6.
		float width = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f);
		Rect pixelInset = base.guiTexture.pixelInset;
		pixelInset.x = width;
		base.guiTexture.pixelInset = pixelInset;
		float height = Screen.height;
		Rect pixelInset2 = base.guiTexture.pixelInset;
		pixelInset2.y = height / 100f * 69.791664f;
		base.guiTexture.pixelInset = pixelInset2;
		float width2 = Screen.width;
		Rect pixelInset3 = base.guiTexture.pixelInset;
		pixelInset3.width = width2 / 100f * 20f;
		base.guiTexture.pixelInset = pixelInset3;
		float height2 = Screen.height;
		Rect pixelInset4 = base.guiTexture.pixelInset;
		pixelInset4.height = height2 / 100f * 20f;
		base.guiTexture.pixelInset = pixelInset4;
	}


	/// <summary>
	/// Zero with any visible alpha starts a fade-out; a positive target clears fade-out and starts
	/// fade-in, enabling a hidden texture at alpha 0 first. A negative target is stored but sets no
	/// flag.
	/// </summary>
	public virtual void MoveBackBikeI3(Notification Switch)
	{
		Bike3 = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Switch.data);
		if (Bike3 == 0f && base.guiTexture.color.a > 0f)
		{
			Ret03T = true;
			Ret03 = false;
		}
		if (Bike3 > 0f)
		{
			if (!base.guiTexture.enabled)
			{
				base.guiTexture.enabled = true;
				int num = 0;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
				Ret03 = true;
			}
			if (base.guiTexture.enabled == true)
			{
				Ret03T = false;
				Ret03 = true;
			}
		}
	}

	/// <summary>
	/// Same steps as MoveBackBikeI3.
	/// </summary>
	public virtual void MoveAheadBikeI3(Notification Switch)
	{
		Bike3 = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Switch.data);
		if (Bike3 == 0f && base.guiTexture.color.a > 0f)
		{
			Ret03T = true;
			Ret03 = false;
		}
		if (Bike3 > 0f)
		{
			if (!base.guiTexture.enabled)
			{
				base.guiTexture.enabled = true;
				int num = 0;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
				Ret03 = true;
			}
			if (base.guiTexture.enabled == true)
			{
				Ret03 = true;
				Ret03T = false;
			}
		}
	}


	/// <summary>
	/// Records the count for Movement to compare.
	/// </summary>
	public virtual void Count(Notification Switch)
	{
		Car3 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Switch.data);
	}

	public virtual void Movement()
	{
		// Higher count: slide left at 250 px per second toward Bike3, then snap, settle the count
		// and post it.
		if (Car3 > Car3a)
		{
			if (Cursor > Bike3)
			{
				float num = base.guiTexture.pixelInset.x - Time.deltaTime * 250;
				Rect pixelInset = base.guiTexture.pixelInset;
				pixelInset.x = num;
				base.guiTexture.pixelInset = pixelInset;
				Cursor = base.guiTexture.pixelInset.x;
			}
			if (Cursor <= Bike3)
			{
				float num3 = Bike3;
				Rect pixelInset2 = base.guiTexture.pixelInset;
				pixelInset2.x = num3;
				base.guiTexture.pixelInset = pixelInset2;
				Mov03 = false;
				Cursor = Bike3;
				Car3a = Car3;
				// Posted once per finished slide, sending the settled count as the notification
				// data.
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingB", Car3);
			}
		}
		// Lower count: slide right, with the same snap and post.
		if (Car3 < Car3a)
		{
			if (Cursor < Bike3)
			{
				float num5 = base.guiTexture.pixelInset.x + Time.deltaTime * 250;
				Rect pixelInset3 = base.guiTexture.pixelInset;
				pixelInset3.x = num5;
				base.guiTexture.pixelInset = pixelInset3;
				Cursor = base.guiTexture.pixelInset.x;
			}
			if (Cursor >= Bike3)
			{
				float num7 = Bike3;
				Rect pixelInset4 = base.guiTexture.pixelInset;
				pixelInset4.x = num7;
				base.guiTexture.pixelInset = pixelInset4;
				Mov03 = false;
				Cursor = Bike3;
				Car3a = Car3;
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingB", Car3);
			}
		}
		// An unchanged count stops movement without posting.
		if (Car3 == Car3a)
		{
			Mov03 = false;
		}
	}
}
