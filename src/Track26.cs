/*
 * Drives one GUITexture through a fade-in, a horizontal slide to a notified target x, and a
 * fade-out, showing T or T2 depending on the PlayerPrefs key "Track26". Start subscribes to
 * MoveBackTrackI26, MoveAheadTrackI26 and CountT, sizes the inset from the screen and hides it.
 * Both move handlers store the target, where 0 asks for a fade-out and a positive value for a
 * fade-in. Update advances the fades, and from the moment fade-in reaches alpha 0.5 it calls
 * Movement each frame, which settles the inset at the target without posting any notification.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Track26 : MonoBehaviour
{
    private float _movePosition;
    private bool _fadeOut;
    private bool _enableEffect;
    private bool _track;
    private float _leftPos;
    private int _i;
    /// <summary>
    /// _i holds the last count from CountT; _i1 is the count recorded when a slide last settled,
    /// initially 1.
    /// </summary>
    private int _i1;
    private float _spacer;
    public Texture2D T;
    public Texture2D T1;
    public Texture2D T2;

public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI26");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI26");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        _i1 = 1;
        _movePosition = 0;
        // Taken after TexturePosition, e.g. 679.2 when the screen is 1024 pixels wide.
        _leftPos = transform.guiTexture.pixelInset.x;
        transform.guiTexture.enabled = false;
        LockedImage();
        // Repeats every 1.1 seconds after one second, so the texture follows later changes to the
        // flag.
        InvokeRepeating("LockedImage", 1, 1.1f);
    }

public virtual void Update()
    {
        // Alpha falls 0.5 per second. Once at or under zero it is pinned to 0 and the GUITexture
        // disabled; _track is untouched, so a slide in progress continues while fading.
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
        // Alpha climbs to a cap of 0.5, and hitting the cap is what enables Movement.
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
        // An absent key reads as 0 and so selects T2.
        if (PlayerPrefs.GetInt("Track26") == 1)
            transform.guiTexture.texture = T;
        else
            transform.guiTexture.texture = T2;
    }

public virtual void TexturePosition()
    {
        // Inset is 20% of width and height; on 1024x768 that gives 204.8 by 153.6 at x 679.2, y
        // about 200.
        Rect r = transform.guiTexture.pixelInset;
        r.x =
            Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f);
        r.y = Screen.height / 100f * 26.041666f;
        r.width = Screen.width / 100f * 20f;
        r.height = Screen.height / 100f * 20f;
        transform.guiTexture.pixelInset = r;
    }

public virtual void MoveBackTrackI26(Notification notification)
    {
        const bool t = true;
        // A null payload converts to 0 and requests a fade-out; negative values just replace the
        // stored target.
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
            // Re-enabling sets alpha to 0 first so the fade-in starts transparent; if already
            // enabled, the fade continues from the current alpha.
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

public virtual void MoveAheadTrackI26(Notification notification)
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
        // A count higher than the settled one moves the inset left at 250 pixels per second until
        // x is at or below the target.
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
            }
        }
        else if(_i == _i1)
            _track = false;
    }

public virtual void Main()
    {
    }
}
