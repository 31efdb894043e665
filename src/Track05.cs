/*
 * Shows a half-transparent screen-space image whose texture depends on a saved flag, fades it in
 * or out when notified, and after fading in slides it sideways to a notified x position. Start
 * sizes and places the GUITexture relative to the screen, hides it, and re-checks the flag every
 * second. Either move handler stores the target x and sets the fade flags; Update runs the fade,
 * and once alpha reaches 0.5 it sets _td so Movement runs each frame. Movement slides in the
 * direction given by comparing the CountT value with _level, and on arrival copies the count into
 * _level and posts it as "WorkingT".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Track05 : MonoBehaviour
{
	/// <summary>
	/// Target x for the slide; a notified value of 0 fades the image out instead.
	/// </summary>
	private float _target;
	private bool _up;
	private bool _down;
	/// <summary>
	/// Raised when the fade-in completes; while set, Update calls Movement each frame until it
	/// arrives or finds the counts equal.
	/// </summary>
	private bool _td;
	/// <summary>
	/// Last count the image settled at, starting at 1.
	/// </summary>
	private int _level;
	private int _count;
	/// <summary>
	/// Follows pixelInset.x while sliding and is what the arrival tests compare with _target.
	/// </summary>
	private float _step;
	public Texture2D unlocked2;
	public Texture2D images2;
	
	public virtual void Start()
    {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI5");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI5");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		_level = 1;
		_target = 0;
		// Taken after TexturePosition so it matches the computed starting x.
		_step = base.guiTexture.pixelInset.x;
		base.guiTexture.enabled = false;
		LockedImage();
		// Polls the flag once per second after a one-second delay, so a newly saved value changes
		// the texture without a restart.
		InvokeRepeating("LockedImage", 1, 1);
	}
	
	public virtual void Update()
    {
		// Alpha drops 0.5 per second until it reaches 0, where it is clamped and the texture
		// disabled.
		if (_down)
        {
			if (base.guiTexture.color.a > 0)
            {
				UnityEngine.Color _local5 = base.guiTexture.color;
				Single _local6 = (_local5.a = (base.guiTexture.color.a - (Time.deltaTime * 0.5f)));
				UnityEngine.Color _local7 = (base.guiTexture.color = _local5);
			}
            else if (base.guiTexture.color.a <= 0)
            {
				_down = false;
				Int32 _local8 = 0;
				UnityEngine.Color _local9 = base.guiTexture.color;
				Single _local10 = (_local9.a = _local8);
				UnityEngine.Color _local11 = (base.guiTexture.color = _local9);
				base.guiTexture.enabled = false;
			}
		}

		// Alpha rises 0.5 per second and is clamped at 0.5; that moment starts Movement through
		// _td.
		if (_up)
        {
			if (base.guiTexture.color.a < 0.5f)
            {
				UnityEngine.Color _local5 = base.guiTexture.color;
				Single _local6 = (_local5.a = (base.guiTexture.color.a + (Time.deltaTime * 0.5f)));
				UnityEngine.Color _local7 = (base.guiTexture.color = _local5);
			}
            else if (base.guiTexture.color.a >= 0.5f)
            {
				Single _local8 = 0.5f;
				UnityEngine.Color _local9 = base.guiTexture.color;
				Single _local10 = (_local9.a = _local8);
				UnityEngine.Color _local11 = (base.guiTexture.color = _local9);
				_td = true;
				_up = false;
			}
		}

		if (_td)
        {
			Movement();
		}
	}
	
	public virtual void LockedImage()
    {
		// Missing keys read as 0, so only a saved value of exactly 1 selects the first texture.
		if (PlayerPrefs.GetInt("Track4") == 1)
        {
			base.guiTexture.texture = unlocked2;
        }
		else
        {
			base.guiTexture.texture = images2;
        }
	}
	
	public virtual void TexturePosition()
    {
		// At 1024x768: x = 1024 - 140 - 204.8 = 679.2, y = 200, width 204.8, height 153.6.
		Single _local4 = Screen.width - ((Screen.width / 100f * 13.671875f) + (Screen.width / 100f * 20f));
		// Each field is set on a Rect copy and assigned back, because Rect is a struct.
		Rect _local5 = base.guiTexture.pixelInset;
		Single _local6 = (_local5.x = _local4);
		Rect _local7 = (base.guiTexture.pixelInset = _local5);
		Single _local8 = (Screen.height / 100f * 26.041666f);
		Rect _local9 = base.guiTexture.pixelInset;
		Single _local10 = (_local9.y = _local8);
		Rect _local11 = (base.guiTexture.pixelInset = _local9);
		Single _local12 = (Screen.width / 100f * 20f);
		Rect _local13 = base.guiTexture.pixelInset;
		Single _local14 = (_local13.width = _local12);
		Rect _local15 = (base.guiTexture.pixelInset = _local13);
		Single _local16 = (Screen.height / 100f * 20f);
		Rect _local17 = base.guiTexture.pixelInset;
		Single _local18 = (_local17.height = _local16);
		Rect _local19 = (base.guiTexture.pixelInset = _local17);
	}
	
	public virtual void MoveBackTrackI5(Notification a)
    {
        // Kept even when no fade starts; negative values are stored but trigger neither branch.
        _target = RuntimeServices.UnboxSingle(a.data);
		if (_target == 0)
        {
			if (base.guiTexture.color.a > 0)
            {
				_down = true;
				_up = false;
			}
		}
        else if (_target > 0)
        {
			// Re-enabling starts from alpha 0 so the image fades in from transparent.
			if (!base.guiTexture.enabled)
            {
				base.guiTexture.enabled = true;
				Int32 _local3 = 0;
				UnityEngine.Color _local4 = base.guiTexture.color;
				Single _local5 = (_local4.a = _local3);
				UnityEngine.Color _local6 = (base.guiTexture.color = _local4);
				_up = true;
			}
            else if (base.guiTexture.enabled)
            {
				_down = false;
				_up = true;
			}
		}
	}
	
	public virtual void MoveAheadTrackI5(Notification a)
    {
        _target = RuntimeServices.UnboxSingle(a.data);
		if (_target == 0)
        {
			if (base.guiTexture.color.a > 0)
            {
				_down = true;
				_up = false;
			}
		}
        else if (_target > 0)
        {
			// Same outcome as MoveBackTrackI5 with the branches in the other order; enabled is
			// true here, so _up is always set to true.
			if (base.guiTexture.enabled)
            {
				_up = base.guiTexture.enabled;
				_down = false;
            }
            else if (!base.guiTexture.enabled)
            {
				base.guiTexture.enabled = true;
				Int32 _local3 = 0;
				UnityEngine.Color _local4 = base.guiTexture.color;
				Single _local5 = (_local4.a = _local3);
				UnityEngine.Color _local6 = (base.guiTexture.color = _local4);
				_up = true;
			}
		}
	}
	
	public virtual void CountT(Notification a)
    {
        // Stored only; used when Movement next runs.
        _count = RuntimeServices.UnboxInt32(a.data);
    }
	
	public virtual void Movement()
    {
		// A count above _level slides left at 250 px per second; for example 679.2 to 400 at 60
		// fps is about 4.2 px per frame, roughly 1.1 s in total.
		if (_count > _level)
        {
			if (_step > _target)
            {
                Single _local6 = base.guiTexture.pixelInset.x - (Time.deltaTime * 250);
                Rect _local7 = base.guiTexture.pixelInset;
				Single _local8 = (_local7.x = _local6);
                Rect _local9 = (base.guiTexture.pixelInset = _local7);
				_step = base.guiTexture.pixelInset.x;
			}
            else if (_step <= _target)
            {
				// Snapping to _target removes the last frame's overshoot.
				Single _local10 = _target;
				Rect _local11 = base.guiTexture.pixelInset;
				Single _local12 = (_local11.x = _local10);
				Rect _local13 = (base.guiTexture.pixelInset = _local11);
				_td = false;
				_step = _target;
				_level = _count;
				// Posted only on arrival, carrying the new count; the equal-count branch below
				// posts nothing.
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", _count);
			}
		}
        else if (_count < _level)
        {
			if (_step < _target)
            {
                Single _local14 = base.guiTexture.pixelInset.x + (Time.deltaTime * 250);
                Rect _local15 = base.guiTexture.pixelInset;
				Single _local16 = (_local15.x = _local14);
                Rect _local17 = (base.guiTexture.pixelInset = _local15);
				_step = base.guiTexture.pixelInset.x;
			}
            else if (_step >= _target)
            {
				Single _local18 = _target;
				Rect _local19 = base.guiTexture.pixelInset;
				Single _local20 = (_local19.x = _local18);
				Rect _local21 = (base.guiTexture.pixelInset = _local19);
				_td = false;
				_step = _target;
				_level = _count;
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", _count);
			}
		}
        else if (_count == _level)
        {
			_td = false;
		}
	}
	
	public virtual void Main()
    {
	}

}
