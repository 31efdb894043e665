/*
 * Fades a GUITexture in, slides it horizontally to an x delivered by notification, and fades it
 * out, choosing T or T1 from the PlayerPrefs key "Track26". Start registers for MoveBackTrackI27,
 * MoveAheadTrackI27 and CountT, positions the inset relative to screen size and hides it. The move
 * handlers store the target and request a fade-out for 0 or a fade-in for positive values; CountT
 * stores a count. Update runs the fades and, after fade-in reaches alpha 0.5, calls Movement each
 * frame until the inset settles at the target and WorkingT is posted with the count.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Track27 : MonoBehaviour
{
    private float _movePosition;
    private bool _fadeOut;
    private bool _enableEffect;
    private bool _track;
    private float _leftPos;
    private int _i;
    /// <summary>
    /// _i is the count last received; _i1 the count when the inset last settled, beginning at 1. _i
    /// above _i1 slides left, below slides right.
    /// </summary>
    private int _i1;
    private float _spacer;
    public Texture2D T;
    public Texture2D T1;

public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI27");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI27");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        _i1 = 1;
        _movePosition = 0;
        // Read after TexturePosition, so it matches the computed x, e.g. 679.2 on a 1024-wide
        // screen.
        _leftPos = transform.guiTexture.pixelInset.x;
        transform.guiTexture.enabled = false;
        LockedImage();
        // Rechecked every second after one second, so flag changes take effect without a restart.
        InvokeRepeating("LockedImage", 1, 1);
    }

public virtual void Update()
    {
        // Alpha drops 0.5 per second. Reaching zero pins it at 0 and disables the GUITexture, so
        // the next positive target goes through the re-enable path.
        if (_fadeOut)
            if (transform.guiTexture.color.a > 0)
            {
                var i = transform.guiTexture.color.a - Time.deltaTime * 0.5f;
                Color c = transform.guiTexture.color;
                c.a = i;
                transform.guiTexture.color = c;
            }
            else if (transform.guiTexture.color.a <= 0)
            {
                _fadeOut = false;
                var i = 0;
                Color c = transform.guiTexture.color;
                c.a = i;
                transform.guiTexture.color = c;
                transform.guiTexture.enabled = false;
            }
        // Fade-in stops at 0.5 and sets _track, the only point where Movement is switched on.
        if (_enableEffect)
            if (transform.guiTexture.color.a < 0.5f)
            {
                var i = transform.guiTexture.color.a + Time.deltaTime * 0.5f;
                Color c = transform.guiTexture.color;
                c.a = i;
                transform.guiTexture.color = c;
            }
            else if (transform.guiTexture.color.a >= 0.5f)
            {
                var i = 0.5f;
                Color c = transform.guiTexture.color;
                c.a = i;
                transform.guiTexture.color = c;
                _track = true;
                _enableEffect = false;
            }
        if (_track)
            Movement();
    }

public virtual void LockedImage()
    {
        // Any value other than 1, including the 0 returned for a missing key, shows T1.
        if (PlayerPrefs.GetInt("Track26") == 1)
            transform.guiTexture.texture = T;
        else
            transform.guiTexture.texture = T1;
    }

public virtual void TexturePosition()
    {
        // Width and height are 20% of the screen; x = width - width * 0.33671875, e.g. 679.2 for
        // 1024.
        Rect r = transform.guiTexture.pixelInset;
        r.x =
            Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f);
        r.y = Screen.height / 100f * 26.041666f;
        r.width = Screen.width / 100f * 20f;
        r.height = Screen.height / 100f * 20f;
        transform.guiTexture.pixelInset = r;
    }

public virtual void MoveBackTrackI27(Notification notification)
    {
        const bool t = true;
        // Null data converts to 0 and requests a fade-out; a negative value changes nothing but
        // the stored target.
        _movePosition = Convert.ToSingle(notification.data);
        if(_movePosition == 0)
        {
            _enableEffect = false;
            if(transform.guiTexture.color.a > 0)
            {
                _fadeOut = true;
            }
        }
        else if(_movePosition > 0)
        {
            _fadeOut = false;
            // A disabled texture is turned on at alpha 0, while an enabled one keeps its alpha and
            // the fade-in continues from there.
            if(!transform.guiTexture.enabled)
            {
                transform.guiTexture.enabled = t;
                var t1 = 0;
                var c = transform.guiTexture.color;
                c.a = t1;
                transform.guiTexture.color = c;
                _enableEffect = t;
            }
            else if(transform.guiTexture.enabled == t)
                _enableEffect = t;
        }
    }

public virtual void MoveAheadTrackI27(Notification notification)
    {
        const bool t = true;
        _movePosition = Convert.ToSingle(notification.data);
        if(_movePosition == 0)
        {
            _enableEffect = false;
            if(transform.guiTexture.color.a > 0)
            {
                _fadeOut = true;
            }
        }
        else if(_movePosition > 0)
        {
            _fadeOut = false;
            if(!transform.guiTexture.enabled)
            {
                transform.guiTexture.enabled = t;
                var t1 = 0;
                var c = transform.guiTexture.color;
                c.a = t1;
                transform.guiTexture.color = c;
                _enableEffect = t;
            }
            else if(transform.guiTexture.enabled == t)
                _enableEffect = t;
        }
    }

public virtual void CountT(Notification notification)
    {
        _i = Convert.ToInt32(notification.data);
    }

public virtual void Movement()
    {
        // Leftward slide at 250 pixels per second; the last step may overshoot and is snapped to
        // the target.
        if(_i > _i1)
        {
            if(_leftPos > _movePosition)
            {
                float i = transform.guiTexture.pixelInset.x - Time.deltaTime * 250;
                Rect r = transform.guiTexture.pixelInset;
                r.x = i;
                transform.guiTexture.pixelInset = r;
                _leftPos = transform.guiTexture.pixelInset.x;
            }
            else if(_leftPos <= _movePosition)
            {
                var i = _movePosition;
                Rect r = transform.guiTexture.pixelInset;
                r.x = i;
                transform.guiTexture.pixelInset = r;
                _track = false;
                _leftPos = _movePosition;
                _i1 = _i;
                NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", _i);
            }
        }
        else if(_i < _i1)
        {
            if(_leftPos < _movePosition)
            {
                float i = transform.guiTexture.pixelInset.x + Time.deltaTime * 250;
                Rect r = transform.guiTexture.pixelInset;
                r.x = i;
                transform.guiTexture.pixelInset = r;
                _leftPos = transform.guiTexture.pixelInset.x;
            }
            else if(_leftPos >= _movePosition)
            {
                var i = _movePosition;
                Rect r = transform.guiTexture.pixelInset;
                r.x = i;
                transform.guiTexture.pixelInset = r;
                _track = false;
                _leftPos = _movePosition;
                _i1 = _i;
                NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", _i);
            }
        }
        else if(_i == _i1)
            _track = false;
    }

public virtual void Main()
    {
    }
}
