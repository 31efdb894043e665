/*
 * Drives a second GUI texture through the same fade-in, slide and fade-out cycle as Bike01, but
 * placed on the right side of the screen and hidden at start. Move notifications set a target x
 * and pick a fade. Count sets an integer, and how it differs from the last settled value picks the
 * slide direction. Update fades alpha toward 0 or 0.5 and, once fade-in ends, calls Movement each
 * frame until the target x is reached.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Bike02 : MonoBehaviour
{
	/// <summary>
	/// Target x; zero hides, positive shows and moves.
	/// </summary>
	private float Bike2;

	private bool Ret02T;

	private bool Ret02;

	/// <summary>
	/// Set when fade-in reaches 0.5; Update then calls Movement every frame until it clears.
	/// </summary>
	private bool Mov02;

	private float Cursor;

	private int Car2;

	/// <summary>
	/// Last settled count, initially 1.
	/// </summary>
	private int Car2a;

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeI2");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeI2");
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
		TexturePosition();
		// Starts hidden; the first positive move notification enables it at alpha 0 and fades it
		// in.
		base.guiTexture.enabled = false;
		Car2a = 1;
		Bike2 = 0f;
		Cursor = base.guiTexture.pixelInset.x;
	}

	public virtual void Update()
	{
		if (Ret02T)
		{
			if (base.guiTexture.color.a > 0f)
			{
				// Fade-out at 0.5 alpha per second.
				float num = base.guiTexture.color.a - Time.deltaTime * 0.5f;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
			}
			// Clamp to zero against overshoot, then disable the texture.
			if (!(base.guiTexture.color.a > 0f))
			{
				Ret02T = false;
				int num2 = 0;
				Color color4 = base.guiTexture.color;
				color4.a = num2;
				base.guiTexture.color = color4;
				base.guiTexture.enabled = false;
			}
		}

		if (Ret02)
		{
			if (base.guiTexture.color.a < 0.5f)
			{
				float num3 = base.guiTexture.color.a + Time.deltaTime * 0.5f;
				Color color5 = base.guiTexture.color;
				color5.a = num3;
				base.guiTexture.color = color5;
			}
			// Clamp at 0.5 and hand over to Movement; if fade-in was requested while already at
			// 0.5, this runs on the next frame.
			if (!(base.guiTexture.color.a < 0.5f))
			{
				float num4 = 0.5f;
				Color color6 = base.guiTexture.color;
				color6.a = num4;
				base.guiTexture.color = color6;
				Mov02 = true;
				Ret02 = false;
			}
		}

		if (Mov02)
		{
			Movement();
		}
	}

	public virtual void TexturePosition()
	{
		// Mirrors Bike01's left inset so the right edge sits 13.671875% of the width from the
		// screen's right side: on a 1024-wide screen x = 1024 - (140 + 204.8) = 679.2.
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
	/// Zero while visible starts a fade-out; positive starts a fade-in, enabling a hidden texture
	/// at alpha 0 first. Ret02T is cleared only inside the second check, which always passes once
	/// the first has enabled the texture.
	/// </summary>
	public virtual void MoveBackBikeI2(Notification Switch)
	{
		Bike2 = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Switch.data);
		if (Bike2 == 0f && base.guiTexture.color.a > 0f)
		{
			Ret02T = true;
			Ret02 = false;
		}
		if (Bike2 > 0f)
		{
			if (!base.guiTexture.enabled)
			{
				base.guiTexture.enabled = true;
				int num = 0;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
				Ret02 = true;
			}
			if (base.guiTexture.enabled == true)
			{
				Ret02T = false;
				Ret02 = true;
			}
		}
	}

	/// <summary>
	/// Same steps as MoveBackBikeI2; direction comes from Car2 in Movement.
	/// </summary>
	public virtual void MoveAheadBikeI2(Notification Switch)
	{
		Bike2 = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Switch.data);
		if (Bike2 == 0f && base.guiTexture.color.a > 0f)
		{
			Ret02T = true;
			Ret02 = false;
		}
		if (Bike2 > 0f)
		{
			if (!base.guiTexture.enabled)
			{
				base.guiTexture.enabled = true;
				int num = 0;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
				Ret02 = true;
			}
			if (base.guiTexture.enabled == true)
			{
				Ret02T = false;
				Ret02 = true;
			}
		}
	}


	/// <summary>
	/// Stored only; compared with Car2a on the next Movement call.
	/// </summary>
	public virtual void Count(Notification Switch)
	{
		Car2 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Switch.data);
	}

	public virtual void Movement()
	{
		// Higher count: slide left at 250 px per second until at or past Bike2, then snap to it,
		// stop and mark the count settled. If the texture is already left of the target, it snaps
		// on the first call.
		if (Car2 > Car2a)
		{
			if (Cursor > Bike2)
			{
				float num = base.guiTexture.pixelInset.x - Time.deltaTime * 250;
				Rect pixelInset = base.guiTexture.pixelInset;
				pixelInset.x = num;
				base.guiTexture.pixelInset = pixelInset;
				Cursor = base.guiTexture.pixelInset.x;
			}
			if (Cursor <= Bike2)
			{
				float num3 = Bike2;
				Rect pixelInset2 = base.guiTexture.pixelInset;
				pixelInset2.x = num3;
				base.guiTexture.pixelInset = pixelInset2;
				Mov02 = false;
				Cursor = Bike2;
				Car2a = Car2;
			}
		}
		// Lower count: slide right until reaching Bike2.
		if (Car2 < Car2a)
		{
			if (Cursor < Bike2)
			{
				float num5 = base.guiTexture.pixelInset.x + Time.deltaTime * 250;
				Rect pixelInset3 = base.guiTexture.pixelInset;
				pixelInset3.x = num5;
				base.guiTexture.pixelInset = pixelInset3;
				Cursor = base.guiTexture.pixelInset.x;
			}
			if (Cursor >= Bike2)
			{
				float num7 = Bike2;
				Rect pixelInset4 = base.guiTexture.pixelInset;
				pixelInset4.x = num7;
				base.guiTexture.pixelInset = pixelInset4;
				Mov02 = false;
				Cursor = Bike2;
				Car2a = Car2;
			}
		}
		// No change in count means there is nothing to move.
		if (Car2 == Car2a)
		{
			Mov02 = false;
		}
	}
}
