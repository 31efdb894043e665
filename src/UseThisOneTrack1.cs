/*
 * Implements a touch button on a GUI texture that swaps between released and pressed images and
 * plays a sound on release. A release also posts a "ButtonPressedTrack" notification. Start
 * registers notification handlers, lays out the inset from the screen size, adds an AudioSource
 * and picks one of two image sets from the saved "TrackSelected" preference. Like a sliding track,
 * it fades in and slides to a tracking x position, or fades out, in response to move and CountT
 * notifications. _anotherMode gates touch input: Movement clears it during a slide, a full
 * fade-out clears it together with _recheck, and WorkingT can restore it only while _recheck is
 * still set.
 */
using UnityEngine;
using System.Collections;
using System;

//Setup GUI Texture
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack1 : MonoBehaviour
{
    /// <summary>
    /// Incremented once for each touch that ends on the texture.
    /// </summary>
    int _value;

    public Texture2D _srcImageout;
    public Texture2D _srcImagedown;
    public Texture2D _srcSet2SImageout;
    public Texture2D _srcSet2SImagedown;
    public AudioClip _soundClip;
    /// <summary>
    /// Set to 4 in the constructor and copied to the AudioSource in Start.
    /// </summary>
    float _soundVolume;

    AudioSource _soundP;
    float _tempTracking;
    bool _progressDecrease;
    bool _progressIncrease;
    bool _moveT;
    int _notification;
    int _t;
    float _pullBacknotification;

    /// <summary>
    /// _anotherMode must be true for touches to register, and _recheck allows WorkingT to turn
    /// _anotherMode back on.
    /// </summary>
    bool _anotherMode;
    bool _recheck;

    /// <summary>
    /// 1 selects the _srcSet2S image pair, and any other value selects the default pair.
    /// </summary>
    int _set2S;

    // Use this for initialization
    public UseThisOneTrack1()
    {
        _soundVolume = 4f;
    }

    /// <summary>
    /// Declared as a coroutine so that it can wait before applying the released image.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        // Visible from the start, so the button can be touched right away.
        guiTexture.enabled = true;
        
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB1");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB1");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");

        TexturePosition();
        _t = 1;
        _tempTracking = 0.0f;
        _pullBacknotification = guiTexture.pixelInset.x;

        _anotherMode = true;
        _recheck = true;

        NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
        NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
        // The AudioSource is created at runtime and only plays when a touch ends on the texture.
        _soundP = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        _soundP.loop = false;
        _soundP.playOnAwake = false;
        _soundP.clip = _soundClip;
        _soundP.volume = _soundVolume;
        
        // Reads the saved preference first, so that the delayed GUI2SetUp shows the image from the
        // right set.
        GUI2SetCheck();
        yield return new WaitForSeconds(0.26f);
        GUI2SetUp();
    }

    // Update is called once per frame
    public virtual void Update()
    {
        int _i = 0;
        // Every current touch is tested against the texture, and only the Began, Stationary and
        // Ended phases act; a Moved touch leaves the image unchanged.
        while (_i < Input.touchCount)
        {
            Touch _touch = Input.GetTouch(_i);
            if (_touch.phase == TouchPhase.Began && guiTexture.HitTest(_touch.position) && _anotherMode)
            {
                GUI2SetUp();   
            }

            // A finger held still on the texture shows the pressed image.
            if (_touch.phase == TouchPhase.Stationary && guiTexture.HitTest(_touch.position) && _anotherMode)
            {
                GUI2SetDown();
            }

            // A release on the texture counts the tap, plays the clip, posts the notification with
            // data 1 and restores the released image.
            if (_touch.phase == TouchPhase.Ended && guiTexture.HitTest(_touch.position) && _anotherMode)
            {
                _value += 1;
                _soundP.Play();
                NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 1);
                GUI2SetUp();
            }
            _i += 1;
        }
        // Fade-out is tested first, and the else-if means it wins when both flags are set.
        if (_progressDecrease == true)
        {
            if (!(guiTexture.color.a <= 0))
            {
                float _tempAlpha = guiTexture.color.a - Time.deltaTime * 0.5f;
                Color _changeColor = guiTexture.color;
                _changeColor.a = _tempAlpha;
                guiTexture.color = _changeColor;
            }
            else
            {
                if (!(guiTexture.color.a > 0))
                {
                    _progressDecrease = false;
                    int _tempAlpha = 0;
                    Color _changeColor = guiTexture.color;
                    _changeColor.a = _tempAlpha;
                    guiTexture.color = _changeColor;
                    // After a full fade-out the button is hidden and ignores touches, and WorkingT
                    // cannot re-enable it until a positive tracking value arrives.
                    guiTexture.enabled = false;
                    _recheck = false;
                    _anotherMode = false;
                }

            }
        }
        else if (_progressIncrease == true)
        {
            if (!(guiTexture.color.a >= 0.5f))
            {
                float _tempAlpha = guiTexture.color.a + Time.deltaTime * 0.5f;
                Color _changeColor = guiTexture.color;
                _changeColor.a = _tempAlpha;
                guiTexture.color = _changeColor;
            }
            else
            {
                if (!(guiTexture.color.a < 0.5f))
                {
                    // Clamped to exactly 0.5 before the slide starts.
                    float _tempAlpha = 0.5f;
                    Color _changeColor = guiTexture.color;
                    _changeColor.a = _tempAlpha;
                    guiTexture.color = _changeColor;
                    _moveT = true;
                    _progressIncrease = false;
                }
            }

        }
        if (_moveT == true)
        {
            Movement();
        }
    }

    //Pull Value//
    public virtual void MoveBackTrackB1(Notification notification)
    {
        bool _anotherModeOne = true;
        _tempTracking = Convert.ToSingle(notification.data);
        // Zero starts a fade-out without clearing _progressIncrease, and the else-if in Update
        // lets the fade-out take priority.
        if (_tempTracking == 0)
        {
            if (!(guiTexture.color.a <= 0))
            {
                _progressDecrease = true;
            }
        }
        if (!(_tempTracking <= 0))
        {
            // Re-enabling also restores both input flags that the fade-out cleared.
            if (!guiTexture.enabled)
            {
                guiTexture.enabled = true;
                int _tempAlpha = 0;
                Color _changeColor = guiTexture.color;
                _changeColor.a = _tempAlpha;
                guiTexture.color = _changeColor;
                _progressIncrease = true;
                _anotherMode = true;
                _recheck = true;
            }
            else
            {
                if ((guiTexture.enabled == _anotherModeOne))
                {
                    _progressDecrease = false;
                    _progressIncrease = true;
                }

            }
        }
    }

    //Pull Value//
    public virtual void MoveAheadTrackB1(Notification notification)
    {
        bool _anotherModeOne = true;
        // Handled the same way as MoveBackTrackB1.
        _tempTracking = Convert.ToSingle(notification.data);
        if (_tempTracking  == 0)
        {
            if (!(guiTexture.color.a <= 0))
            {
                _progressDecrease = true;
            }
        }
        if (!(_tempTracking <= 0))
        {
            if (!guiTexture.enabled)
            {
                guiTexture.enabled = true;
                int _tempAlpha = 0;
                Color _changeColor = guiTexture.color;
                _changeColor.a = _tempAlpha;
                guiTexture.color = _changeColor;
                _progressIncrease = true;
                _anotherMode = true;
                _recheck = true;
            }
            else
            {
                if ((guiTexture.enabled == _anotherModeOne))
                {
                    _progressDecrease = false;
                    _progressIncrease = true;
                }
            }
        }
    }

    public virtual void CountT(Notification notification)
    {
        _notification = Convert.ToInt32(notification.data);
    }

    public virtual void Movement()
    {
        // Touches are blocked on every frame of a slide and allowed again when the inset reaches
        // the target.
        if (_notification > _t)
        {
            if (!(_pullBacknotification <= _tempTracking))
            {
                float PosX = guiTexture.pixelInset.x - Time.deltaTime * 250;
                Rect _inset = guiTexture.pixelInset;
                _inset.x = PosX;
                guiTexture.pixelInset = _inset;
                _pullBacknotification = guiTexture.pixelInset.x;
                _anotherMode = false;
            }
            else
            {
                if (!(_pullBacknotification > _tempTracking))
                {
                    // Snaps to the target in case the last 250 pixels-per-second step passed it.
                    float _posX = _tempTracking;
                    Rect _inset = guiTexture.pixelInset;
                    _inset.x = _posX;
                    guiTexture.pixelInset = _inset;
                    _moveT = false;
                    _pullBacknotification = _tempTracking;
                    _t = _notification;
                    _anotherMode = true;
                }
            }
        }
        else
        {
            if (_notification < _t)
            {
                if (!(_pullBacknotification >= _tempTracking))
                {
                    float PosX = guiTexture.pixelInset.x + Time.deltaTime * 250;
                    Rect _inset = guiTexture.pixelInset;
                    _inset.x = PosX;
                    guiTexture.pixelInset = _inset;
                    _pullBacknotification = guiTexture.pixelInset.x;
                    _anotherMode = false;
                }
                else
                {
                    if (!(_pullBacknotification < _tempTracking))
                    {
                        float _posX = _tempTracking;
                        Rect _inset = guiTexture.pixelInset;
                        _inset.x = _posX;
                        guiTexture.pixelInset = _inset;
                        _moveT = false;
                        _pullBacknotification = _tempTracking;
                        _t = _notification;
                        _anotherMode = true;
                    }
                }
            }
            else
            {
                // When the counts are equal the slide stops and _anotherMode keeps its current
                // value.
                if (_notification == _t)
                {
                    _moveT = false; 
                }
            }

        }
    }
    
    //SetUp
    public virtual void TexturePosition()
    {
        // With a width of 1024, this gives 140 + 165 / 8 = 160.625, and the button is 165 wide.
        float PosX = Screen.width / 100f * 13.671875f + (Screen.width / 100f * 16.113281f / 8);
        Rect _inset = guiTexture.pixelInset;
        _inset.x = PosX;
        guiTexture.pixelInset = _inset;

        // With a height of 768, the inset sits 108 pixels up and is 51.75 pixels tall.
        float PosY = Screen.height / 100f * 14.0625f;
        _inset = guiTexture.pixelInset;
        _inset.y = PosY;
        guiTexture.pixelInset = _inset;

        float Width = Screen.width / 100f * 16.113281f;
        _inset = guiTexture.pixelInset;
        _inset.width = Width;
        guiTexture.pixelInset = _inset;

        float Height = Screen.height / 100f * 6.7382812f;
        _inset = guiTexture.pixelInset;
        _inset.height = Height;
        guiTexture.pixelInset = _inset;
    }
    
    //Working Mode
    public virtual void WorkingT()
    {
        // Restores input only if no full fade-out has cleared _recheck.
        if (_recheck)
        {
            _anotherMode = true;
        }     
    }

    public virtual void GUI2SetCheck()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the default image set is used unless
        // the key is exactly 1.
        if (PlayerPrefs.GetInt("TrackSelected") == 1)
        {
            _set2S = 1;
        }
        else
        {
            _set2S = 0;
        }
    }

    public virtual void GUI2SetTrack(Notification notification)
    {
        // Switches the image set and redraws the released image straight away.
        _set2S = Convert.ToInt32(notification.data);
        GUI2SetUp();
    }

    public virtual void GUI2SetUp()
    {
        if (_set2S == 1)
        {
            guiTexture.texture = _srcSet2SImageout;
        }
        else
        {
            guiTexture.texture = _srcImageout;
        }
    }

    /// <summary>
    /// Shows the pressed image from the currently selected set.
    /// </summary>
    public virtual void GUI2SetDown()
    {
        if (_set2S == 1)
        {
            guiTexture.texture = _srcSet2SImagedown;
        }
        else
        {
            guiTexture.texture = _srcImagedown;
        }
    }
    
    public virtual void Main() { }
}
