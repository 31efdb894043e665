/*
 * Shows one GUITexture that fades in, slides horizontally to a target x received by notification,
 * and fades out again, with its texture picked from a PlayerPrefs flag. Start subscribes to three
 * notifications, lays the inset out relative to the screen and hides it. MoveBackTrackI25 and
 * MoveAheadTrackI25 store the target and request a fade-out for 0 or a fade-in for a positive
 * value, while CountT stores a count. Update runs the fades, and once fade-in reaches alpha 0.5 it
 * calls Movement every frame until the inset settles and WorkingT is posted.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Track25 : MonoBehaviour
{
    private float _movePosition;
    private bool _fadeOut;
    private bool _enableEffect;
    private bool _track;
    private float _leftPos;
    /// <summary>
    /// _i is the latest count from CountT and _i1 the count at which the last slide settled,
    /// starting at 1; comparing them picks the slide direction.
    /// </summary>
    private int _i;
    private int _i1;
    private float _spacer;
    public Texture2D T;
    public Texture2D T1;

public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI25");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI25");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        _i1 = 1;
        _movePosition = 0;
        // Read after TexturePosition so tracking starts from the computed x, e.g. 679.2 on a
        // 1024-wide screen.
        _leftPos = transform.guiTexture.pixelInset.x;
        transform.guiTexture.enabled = false;
        LockedImage();
        // Rechecked every second after a one-second delay, so a change to the flag swaps the
        // texture while running.
        InvokeRepeating("LockedImage", 1, 1);
    }

public virtual void Update()
    {
        // Alpha drops 0.5 per second, so fading from 0.5 takes about one second. At or below zero
        // it is clamped to 0 and the GUITexture is disabled, which lets the next positive target
        // re-enable it.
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
        // Fade-in rises at the same rate up to 0.5. Reaching that cap is the only place _track is
        // set, so sliding never starts before the texture is half opaque.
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
        // GetInt returns 0 for an absent key, so T1 shows unless the flag is exactly 1.
        if (PlayerPrefs.GetInt("Track24") == 1)
            transform.guiTexture.texture = T;
        else
            transform.guiTexture.texture = T1;
    }

public virtual void TexturePosition()
    {
        // Worked for 1024x768: width 204.8, height 153.6, x = 1024 - (140 + 204.8) = 679.2, y
        // about 200.
        Rect r = transform.guiTexture.pixelInset;
        r.x =
            Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f);
        r.y = Screen.height / 100f * 26.041666f;
        r.width = Screen.width / 100f * 20f;
        r.height = Screen.height / 100f * 20f;
        transform.guiTexture.pixelInset = r;
    }

public virtual void MoveBackTrackI25(Notification notification)
    {
        const bool t = true;
        // Convert.ToSingle turns a null payload into 0, which takes the fade-out path. A negative
        // value only updates the stored target.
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
            // A hidden texture restarts from alpha 0. A visible one resumes from its current
            // alpha, and at 0.5 the next Update starts Movement at once.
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

public virtual void MoveAheadTrackI25(Notification notification)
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
        // Slides left at 250 pixels per second, e.g. from 679.2 to 400 in about 1.1 seconds; an
        // overshooting last step is snapped back to the target.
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
            // A separate if, so the frame that reaches or passes the target also snaps it and
            // posts WorkingT.
            if(_leftPos >= _movePosition)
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
