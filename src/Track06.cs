/*
 * Shows a half-transparent screen-space image whose texture depends on a saved flag, fades it in
 * or out when notified, and after fading in slides it sideways to a notified x position. Start
 * sizes and places the GUITexture relative to the screen, hides it, and keeps re-checking the flag
 * on a timer. Either move handler stores the target x and sets the fade flags; Update runs the
 * fade, and once alpha reaches 0.5 it sets _td so Movement runs each frame. CountT stores a count;
 * Movement compares it with _level to pick the direction and copies it into _level when the image
 * arrives.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Track06 : MonoBehaviour
{
	/// <summary>
	/// Target x position; a notified value of 0 means fade out instead of sliding.
	/// </summary>
	private float _target;
	private bool _up;
	private bool _down;
	/// <summary>
	/// Set when the fade-in ends; while true, Update calls Movement each frame until Movement
	/// clears it.
	/// </summary>
	private bool _td;
	/// <summary>
	/// Count the image last settled at; starts at 1.
	/// </summary>
	private int _level;
	private int _count;
	/// <summary>
	/// Copy of pixelInset.x kept during a slide and compared with _target to detect arrival.
	/// </summary>
	private float _step;
	public Texture2D unlocked3;
	public Texture2D images3;
	
	public virtual void Start()
    {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI6");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI6");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		_level = 1;
		_target = 0;
		// Read after TexturePosition so the slide starts from the computed x.
		_step = base.guiTexture.pixelInset.x;
		base.guiTexture.enabled = false;
		LockedImage();
		// Re-reads the flag every 1.1 s after 1 s, so a saved change swaps the texture at run
		// time.
		InvokeRepeating("LockedImage", 1, 1.1f);
	}
	
	public virtual void Update()
    {
		// Alpha falls 0.5 per second; at 0 it is clamped and the texture disabled, which lets the
		// next show request reset it.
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

		// Fade-in caps alpha at 0.5; reaching the cap starts Movement via _td.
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
		// GetInt gives 0 for a missing key, so only a stored 1 selects the first texture.
		if (PlayerPrefs.GetInt("Track5") == 1)
        {
			base.guiTexture.texture = unlocked3;
        }
		else
        {
			base.guiTexture.texture = images3;
        }
	}
	
	public virtual void TexturePosition()
    {
		// At 1024x768 this yields x = 679.2, y = 200, width 204.8 and height 153.6, all
		// proportional to the screen.
		Single _local4 = Screen.width - ((Screen.width / 100f * 13.671875f) + (Screen.width / 100f * 20f));
		// Rect is a struct, so each field is edited on a copy and written back.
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
	
	public virtual void MoveBackTrackI6(Notification a)
    {
        // Stored even when nothing fades; a negative value is kept but starts neither branch.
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
			// A hidden image restarts from alpha 0 so it fades in from transparent.
			if (!base.guiTexture.enabled)
            {
				base.guiTexture.enabled = true;
				Int32 _local2 = 0;
				UnityEngine.Color _local3 = base.guiTexture.color;
				Single _local4 = (_local3.a = _local2);
				UnityEngine.Color _local5 = (base.guiTexture.color = _local3);
				_up = true;
			}
            else if (base.guiTexture.enabled)
            {
				_up = true;
				_down = false;
			}
		}
	}
	
	/// <summary>
	/// Same logic as MoveBackTrackI6; direction depends only on the CountT value.
	/// </summary>
	public virtual void MoveAheadTrackI6(Notification a)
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
			if (!base.guiTexture.enabled)
            {
				base.guiTexture.enabled = true;
				Int32 _local2 = 0;
				UnityEngine.Color _local3 = base.guiTexture.color;
				Single _local4 = (_local3.a = _local2);
				UnityEngine.Color _local5 = (base.guiTexture.color = _local3);
				_up = true;
			}
            else if (base.guiTexture.enabled)
            {
				_up = true;
				_down = false;
			}
		}
	}
	
	public virtual void CountT(Notification a)
    {
        // Only stored; takes effect the next time Movement runs.
        _count = RuntimeServices.UnboxInt32(a.data);
    }
	
	public virtual void Movement()
    {
		// A count above _level slides left at 250 px per second; 679.2 to 400 at 60 fps is about
		// 4.2 px per frame, roughly 1.1 s.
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
				// Snapping to _target removes the final frame's overshoot.
				Single _local10 = _target;
				Rect _local11 = base.guiTexture.pixelInset;
				Single _local12 = (_local11.x = _local10);
				Rect _local13 = (base.guiTexture.pixelInset = _local11);
				_td = false;
				_step = _target;
				_level = _count;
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
