/*
 * Shows a GUI texture that fades in and slides horizontally in response to notifications, then
 * fades out and hides. Start registers three notification handlers, lays out the pixel inset as
 * fractions of the screen size and hides the texture. The two move handlers store a tracking
 * value: zero starts a fade-out, and a positive value starts a fade-in. When the fade-in
 * completes, Update calls Movement every frame. Movement slides the inset toward the tracking
 * value, in a direction chosen by comparing the latest CountT count with the count at the last
 * completed move.
 */
using UnityEngine;
using System;

[Serializable]
public class Track31 : MonoBehaviour
{
    /// <summary>
    /// Set by both move handlers and used twice: its sign chooses fade-out or fade-in, and its
    /// value is the x position Movement slides to.
    /// </summary>
    float _tracking;
    /// <summary>
    /// The two progress flags drive the per-frame fades in Update, and _moveT is raised only when a
    /// fade-in finishes and is cleared by Movement.
    /// </summary>
    bool _progressDecrease;
    bool _progressIncrease;
    bool _moveT;
    float _pullBack;
    /// <summary>
    /// _notification holds the latest count from CountT, and _t holds the count at which the last
    /// slide finished, starting at 1.
    /// </summary>
    int _notification;
    int _t;
    /// <summary>
    /// Mirrors the current pixelInset.x, so Movement can test arrival against _tracking without
    /// reading the inset back.
    /// </summary>
    float _pullBacknotification;
    public Texture2D _srcImageout;

    // Use this for initialization
    public virtual void Start()
	{
        // Each name matches a handler method on this component, which receives the posted
        // notification.
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI31");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI31");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        
        TexturePosition();
        _t = 1;
        _tracking = 0.0f;
        // Read after TexturePosition so that the first slide starts from the laid-out position.
        _pullBacknotification = guiTexture.pixelInset.x;
        // Stays hidden until a positive tracking value arrives.
        guiTexture.enabled = false;
        LockedImage();
	}
	
	// Update is called once per frame
    public virtual void Update()
    { 
        //Button Down
        if (_progressDecrease == true)
        {
            if (!(guiTexture.color.a <= 0))
            {
                // The fade runs at 0.5 alpha per second, so fading from the full 0.5 takes about
                // one second.
                float _tempAlpha = guiTexture.color.a - Time.deltaTime * 0.5f;
                Color _changeColor = guiTexture.color;
                _changeColor.a = _tempAlpha;
                guiTexture.color = _changeColor;
            }
            else
            {
                // The last step can leave alpha below zero, so alpha is clamped to 0 before the
                // texture is disabled.
                if (!(guiTexture.color.a > 0))
                {
                    _progressDecrease = false;
                    int _tempAlpha = 0;
                    Color _changeColor = guiTexture.color;
                    _changeColor.a = _tempAlpha;
                    guiTexture.color = _changeColor;
                    guiTexture.enabled = false;
                }

            }

        }

        //Button Up
        if (_progressIncrease == true)
        {
            // The fade-in stops at half opacity, not full opacity.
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
                    float _tempAlpha = 0.5f;
                    Color _changeColor = guiTexture.color;
                    _changeColor.a = _tempAlpha;
                    guiTexture.color = _changeColor;
                    // The slide starts only once the fade-in has reached 0.5.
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

    public virtual void LockedImage()
    {
        guiTexture.texture = _srcImageout;
    }
    //SetUp
    public virtual void TexturePosition()
    {
		#region Button Down
        // With a width of 1024, this gives 1024 - (140 + 204.8) = 679.2.
        float PosX = Screen.width - ((Screen.width/100f*13.671875f)+(Screen.width/100f*20));
        Rect _inset = guiTexture.pixelInset;
        _inset.x = PosX;
        guiTexture.pixelInset = _inset;
		
		// With a height of 768, the inset sits about 200 pixels up and is 153.6 pixels tall.
		float PosY = Screen.height/100f*26.041666f;
        _inset = guiTexture.pixelInset;
        _inset.y = PosY;
        guiTexture.pixelInset = _inset;
		
		float Width = Screen.width/100f*20;
        _inset = guiTexture.pixelInset;
        _inset.width = Width;
        guiTexture.pixelInset = _inset;
		
		float Height = Screen.height/100f*20;
        _inset = guiTexture.pixelInset;
        _inset.height = Height;
        guiTexture.pixelInset = _inset;
		
		#endregion
    }
    //Pull Value//
    public virtual void MoveBackTrackI31(Notification notification)
    {
        bool _anotherModeOne = true;
        // A negative value is stored here, but it changes neither fade flag.
        _tracking = Convert.ToSingle(notification.data);
        if (_tracking == 0)
        {
            // A fade-out starts only if the texture is still visible.
            if (!(guiTexture.color.a <= 0))
            {
                _progressIncrease = false;
                _progressDecrease = true;
            }

        }
        if (!(_tracking <= 0))
        {
            // A hidden texture is re-enabled at alpha 0 so that it fades in from transparent.
            if (!guiTexture.enabled)
            {
                guiTexture.enabled = true;
                int _tempAlpha = 0;
                Color _changeColor = guiTexture.color;
                _changeColor.a = _tempAlpha;
                guiTexture.color = _changeColor;
                _progressIncrease = true;
            }
            else
            {
                // When the texture is already enabled this test always passes, and it reverses any
                // fade-out in progress.
                if ((guiTexture.enabled == _anotherModeOne))
                {
                    _progressIncrease = true;
                    _progressDecrease = false;
                }

            }
            
        }
    }
    //Pull Value//
    public virtual void MoveAheadTrackI31(Notification notification)
    {
        bool _anotherModeOne = true;
        // Handled exactly like MoveBackTrackI31, so both notifications behave the same.
        _tracking = Convert.ToSingle(notification.data);
        if (_tracking == 0)
        {
            if (!(guiTexture.color.a <= 0))
            {
                _progressIncrease = false;
                _progressDecrease = true;
            }
            
        }
        if (!(_tracking <= 0))
        {
            if (!guiTexture.enabled)
            {
                guiTexture.enabled = true;
                int _tempAlpha = 0;
                Color _changeColor = guiTexture.color;
                _changeColor.a = _tempAlpha;
                guiTexture.color = _changeColor;
                _progressIncrease = true;
            }
            else
            {
                if ((guiTexture.enabled == _anotherModeOne))
                {
                    _progressIncrease = true;
                    _progressDecrease = false;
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
        // When the count has risen, the inset slides left at 250 pixels per second. At 50 frames
        // per second that is 5 pixels per frame.
        if (_notification > _t)
        {
            if (!(_pullBacknotification <= _tracking))
            {
                float PosX = guiTexture.pixelInset.x - Time.deltaTime * 250;
                Rect _inset = guiTexture.pixelInset;
                _inset.x = PosX;
                guiTexture.pixelInset = _inset;
                _pullBacknotification = guiTexture.pixelInset.x;
            }
            else
            {
                // The last step can pass the target, so the inset snaps to _tracking and _t
                // records the count just reached.
                if (!(_pullBacknotification > _tracking))
                {
                    float _posX = _tracking;
                    Rect _inset = guiTexture.pixelInset;
                    _inset.x = _posX;
                    guiTexture.pixelInset = _inset;
                    _moveT = false;
                    _pullBacknotification = _tracking;
                    _t = _notification; 
                }
            }
        }
        else
        {
            // When the count has fallen, the inset slides right toward _tracking.
            if (_notification < _t)
            {
                if (!(_pullBacknotification >= _tracking))
                {
                    float PosX = guiTexture.pixelInset.x + Time.deltaTime * 250;
                    Rect _inset = guiTexture.pixelInset;
                    _inset.x = PosX;
                    guiTexture.pixelInset = _inset;
                    _pullBacknotification = guiTexture.pixelInset.x;
                }
                else
                {
                    if (!(_pullBacknotification < _tracking))
                    {
                        float _posX = _tracking;
                        Rect _inset = guiTexture.pixelInset;
                        _inset.x = _posX;
                        guiTexture.pixelInset = _inset;
                        _moveT = false;
                        _pullBacknotification = _tracking;
                        _t = _notification;
                    }
                }
            }
            else
            {
                // When the counts are equal, the slide stops without moving the inset.
                if (_notification == _t)
                {
                    _moveT = false;
                }
            }

        }
    }

    public virtual void Main() { }
}
