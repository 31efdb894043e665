/*
 * Shows a half-transparent screen-space image whose texture depends on a saved flag, fades it in
 * or out when notified, and after fading in slides it sideways to a notified x position. Start
 * sizes and places the GUITexture relative to the screen, hides it, and keeps re-checking the flag
 * on a timer. Either move handler stores the target x and sets the fade flags; Update runs the
 * fade each frame, and once alpha reaches 0.5 it sets _td so Movement runs every frame. CountT
 * stores a count; Movement compares it with _level to choose the slide direction and copies it
 * into _level when the image arrives.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Track04 : MonoBehaviour
{
	/// <summary>
	/// Horizontal pixel position to slide to; a notified value of 0 means fade out rather than
	/// move.
	/// </summary>
	private float _target;
	private bool _up;
	private bool _down;
	/// <summary>
	/// Set when the fade-in finishes and cleared when Movement arrives or finds nothing to do;
	/// while true, Update calls Movement every frame.
	/// </summary>
	private bool _td;
	/// <summary>
	/// Count value the image last settled at; starts at 1 and is compared with _count to choose the
	/// slide direction.
	/// </summary>
	private int _level;
	private int _count;
	/// <summary>
	/// Tracks pixelInset.x during a slide; the arrival tests compare this field, not the inset,
	/// with _target.
	/// </summary>
	private float _step;
	public Texture2D unlocked1;
	public Texture2D images1;
	
	public virtual void Start()
    {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI4");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI4");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		_level = 1;
		_target = 0;
		// Read after TexturePosition so the first slide starts from the computed x, not from the
		// inset set in the editor.
		_step = base.guiTexture.pixelInset.x;
		base.guiTexture.enabled = false;
		LockedImage();
		// Re-checks the flag every 1.1 s after a 1 s delay, so a value saved elsewhere swaps the
		// texture while the scene runs.
		InvokeRepeating("LockedImage", 1, 1.1f);
	}
	
	public virtual void Update()
    {
		// Fade-out lowers alpha by 0.5 per second; from 0.5 that takes about one second, then
		// alpha is clamped to 0 and the texture hidden.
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

		// Fade-in stops at half opacity, not at 1; reaching it clamps alpha to 0.5 and hands
		// control to Movement through _td.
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
		// PlayerPrefs.GetInt returns 0 for a missing key, so the second texture shows until the
		// value is saved as exactly 1.
		if (PlayerPrefs.GetInt("Track3") == 1)
        {
			base.guiTexture.texture = unlocked1;
        }
		else
        {
			base.guiTexture.texture = images1;
        }
	}
	
	public virtual void TexturePosition()
    {
		// At 1024x768 this gives x = 1024 - (140 + 204.8) = 679.2, y = 200, width 204.8 and height
		// 153.6; all four scale with the screen.
		Single _local4 = Screen.width - ((Screen.width / 100f * 13.671875f) + (Screen.width / 100f * 20f));
		// Rect is a struct, so each field is changed on a copy and the copy is written back.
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
	
	public virtual void MoveBackTrackI4(Notification a)
    {
        // Stored even when no fade starts, so Movement always uses the newest value; a negative
        // value is kept but starts nothing.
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
			// A hidden texture is reset to alpha 0 so the fade-in always begins fully transparent.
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
	/// Same logic as MoveBackTrackI4; the slide direction comes from the CountT value, not from
	/// which handler fired.
	/// </summary>
	public virtual void MoveAheadTrackI4(Notification a)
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
        // Only stored here; it takes effect the next time Movement runs after a fade-in.
        _count = RuntimeServices.UnboxInt32(a.data);
    }
	
	public virtual void Movement()
    {
		// A count above _level slides left at 250 px per second. Example: from 679.2 to 400 at 60
		// fps moves about 4.2 px per frame and takes about 1.1 s, then snaps to 400 and copies the
		// count into _level.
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
				// Snapping to the target removes the overshoot of the final frame's step.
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
