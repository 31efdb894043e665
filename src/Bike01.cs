/*
 * Shows a GUI texture that fades in to half opacity and then slides sideways to an x position
 * taken from notifications, or fades out and hides when that position is zero. Start registers
 * three observers and lays out the texture. The two move handlers store the target x and pick
 * fade-in or fade-out, and Count stores an integer that is compared with the last settled count.
 * Update runs the fade states each frame and, once fade-in ends, calls Movement until the texture
 * reaches the target.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Bike01 : MonoBehaviour
{
	/// <summary>
	/// Target pixel x from the last move notification; zero also means hide, and a negative value
	/// is stored but sets no flag.
	/// </summary>
	private float Bike1;

	/// <summary>
	/// Fade-out in progress; cleared when alpha reaches zero or when a positive target arrives.
	/// </summary>
	private bool Ret01T;

	private bool Ret01;

	private bool Mov01;

	/// <summary>
	/// Last x written by Movement, compared with Bike1 to decide when sliding stops.
	/// </summary>
	private float Cursor;

	private int Car1;

	/// <summary>
	/// Count at which the texture last settled, starting at 1: a first Count above 1 slides left,
	/// below 1 slides right.
	/// </summary>
	private int Car1a;

	public virtual void Start()
	{
		base.guiTexture.enabled = true;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeI1");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeI1");
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
		TexturePosition();
		base.guiTexture.enabled = true;
		Car1a = 1;
		Bike1 = 0f;
		// Read after TexturePosition so the cursor matches the laid-out inset.
		Cursor = base.guiTexture.pixelInset.x;
	}

	public virtual void Update()
	{
		if (Ret01T)
		{
			// Alpha drops 0.5 per second, so a texture at 0.5 takes about one second to vanish.
			if (base.guiTexture.color.a > 0f)
			{
				float num = base.guiTexture.color.a - Time.deltaTime * 0.5f;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
			}
			// Clamp to exactly zero because the last step can overshoot below it, then hide the
			// texture.
			if (!(base.guiTexture.color.a > 0f))
			{
				Ret01T = false;
				int num2 = 0;
				Color color4 = base.guiTexture.color;
				color4.a = num2;
				base.guiTexture.color = color4;
				base.guiTexture.enabled = false;
			}
		}

		if (Ret01)
		{
			// Alpha rises 0.5 per second to a cap of 0.5; the clamp below catches overshoot and
			// hands over to Movement.
			if (base.guiTexture.color.a < 0.5f)
			{
				float num3 = base.guiTexture.color.a + Time.deltaTime * 0.5f;
				Color color5 = base.guiTexture.color;
				color5.a = num3;
				base.guiTexture.color = color5;
			}
			if (!(base.guiTexture.color.a < 0.5f))
			{
				float num4 = 0.5f;
				Color color6 = base.guiTexture.color;
				color6.a = num4;
				base.guiTexture.color = color6;
				Mov01 = true;
				Ret01 = false;
			}
		}

		if (Mov01)
		{
			Movement();
		}
	}

	public virtual void TexturePosition()
	{
		// Position and size are percentages of the screen: on 1024x768, x = 140, y ≈ 536, width
		// 204.8, height 153.6.
		float width = Screen.width;
		Rect pixelInset = base.guiTexture.pixelInset;
		pixelInset.x = width / 100f * 13.671875f;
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
	/// Identical to MoveAheadBikeI1. Zero while visible starts a fade-out; a positive value cancels
	/// fade-out and starts fade-in, first enabling a hidden texture at alpha 0. The second check
	/// always passes once the first has enabled the texture, so Ret01 is set either way.
	/// </summary>
	public virtual void MoveBackBikeI1(Notification Switch)
	{
		Bike1 = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Switch.data);
		if (Bike1 == 0f && base.guiTexture.color.a > 0f)
		{
			Ret01T = true;
			Ret01 = false;
		}
		if (Bike1 > 0f)
		{
			Ret01T = false;
			if (!base.guiTexture.enabled)
			{
				base.guiTexture.enabled = true;
				int num = 0;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
				Ret01 = true;
			}
			if (base.guiTexture.enabled == true)
			{
				Ret01 = true;
			}
		}
	}

	/// <summary>
	/// Direction of travel is chosen in Movement from Car1, not by which handler ran.
	/// </summary>
	public virtual void MoveAheadBikeI1(Notification Switch)
	{
		Bike1 = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Switch.data);
		if (Bike1 == 0f && base.guiTexture.color.a > 0f)
		{
			Ret01T = true;
			Ret01 = false;
		}
		if (Bike1 > 0f)
		{
			Ret01T = false;
			if (!base.guiTexture.enabled)
			{
				base.guiTexture.enabled = true;
				int num = 0;
				Color color = base.guiTexture.color;
				color.a = num;
				base.guiTexture.color = color;
				Ret01 = true;
			}
			if (base.guiTexture.enabled == true)
			{
				Ret01 = true;
			}
		}
	}


	/// <summary>
	/// Only records the count; it takes effect the next time Movement runs.
	/// </summary>
	public virtual void Count(Notification Switch)
	{
		Car1 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Switch.data);
	}

	public virtual void Movement()
	{
		// A higher count slides left at 250 px per second until at or past Bike1, then snaps to it
		// and records the count as settled. At 60 fps each step is about 4.2 px, so going from x
		// 500 to 300 takes about 0.8 s.
		if (Car1 > Car1a)
		{
			if (Cursor > Bike1)
			{
				float num = base.guiTexture.pixelInset.x - Time.deltaTime * 250;
				Rect pixelInset = base.guiTexture.pixelInset;
				pixelInset.x = num;
				base.guiTexture.pixelInset = pixelInset;
				Cursor = base.guiTexture.pixelInset.x;
			}
			if (Cursor <= Bike1)
			{
				float num3 = Bike1;
				Rect pixelInset2 = base.guiTexture.pixelInset;
				pixelInset2.x = num3;
				base.guiTexture.pixelInset = pixelInset2;
				Mov01 = false;
				Cursor = Bike1;
				Car1a = Car1;
			}
		}
		// A lower count mirrors this, sliding right.
		if (Car1 < Car1a)
		{
			if (Cursor < Bike1)
			{
				float num5 = base.guiTexture.pixelInset.x + Time.deltaTime * 250;
				Rect pixelInset3 = base.guiTexture.pixelInset;
				pixelInset3.x = num5;
				base.guiTexture.pixelInset = pixelInset3;
				Cursor = base.guiTexture.pixelInset.x;
			}
			if (Cursor >= Bike1)
			{
				float num7 = Bike1;
				Rect pixelInset4 = base.guiTexture.pixelInset;
				pixelInset4.x = num7;
				base.guiTexture.pixelInset = pixelInset4;
				Mov01 = false;
				Cursor = Bike1;
				Car1a = Car1;
			}
		}
		// Equal counts stop movement, including right after either branch above settles.
		if (Car1 == Car1a)
		{
			Mov01 = false;
		}
	}
}
