/*
 * Drives one touch button drawn by a GUITexture. The button starts visible and pressable. A move
 * notification carrying x 0 fades its alpha out and hides it; a positive x fades it back to half
 * alpha and then slides it at 250 pixels per second toward that x. Start registers for
 * notifications that set targetX and the fade flags, the track count that Movement uses to pick a
 * direction, the lock state and the selected track. Each frame, Update handles touches, runs one
 * fade step with fading out taking priority, then calls Movement. An unlocked button posts
 * ButtonPressedTrack with 3 on release; a locked but visible one posts LockedGUIV and clicks when
 * touched.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
[System.SerializableAttribute()]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack3 : MonoBehaviour
{
    protected int pressCount;

    public Texture2D textureBoughtUp;

    public Texture2D textureBoughtDown;

    public Texture2D textureUp;

    public Texture2D textureDown;

    public Texture2D textureSelectedUp;

    public Texture2D textureSelectedDown;

    public Texture2D textureLocked;

    public AudioClip clickSound;

    protected float soundVolume;

    protected AudioSource clickSource;

    /// <summary>
    /// Slide destination from the move notifications; 0 means hide instead of slide.
    /// </summary>
    protected float targetX;

    protected bool fadingOut;

    protected bool fadingIn;

    protected bool moving;

    protected float currentX;

    protected int trackCount;

    /// <summary>
    /// Begins at 1 and changes only when a slide ends, when it takes the trackCount value.
    /// </summary>
    protected int currentTrack;

    protected bool canPress;

    /// <summary>
    /// Stays true until the Track2 preference or LockedA data of 2 or more unlocks the button; a
    /// locked button still reacts to touches while visible.
    /// </summary>
    protected bool locked;

    protected bool visible;

    protected int selectedTrack;

    protected int boughtTrack;

    protected bool bought;

    protected int unlockedTrack;

    public UseThisOneTrack3()
    {
        soundVolume = 4f;
    }

    public virtual void Start()
    {
        // Starts enabled, visible and pressable; alpha is not reset here, so the texture keeps its
        // own color until a fade runs.
        GetComponent<GUITexture>().enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this,"MoveBackTrackB3");
        NotificationCenter.DefaultCenter().AddObserver(this,"MoveAheadTrackB3");
        NotificationCenter.DefaultCenter().AddObserver(this,"CountT");
        // Runs before currentX is read, so the slide starts from the computed inset.
        TexturePosition();
        currentTrack = 1;
        targetX = 0;
        currentX = GetComponent<GUITexture>().pixelInset.x;
        canPress = true;
        locked = true;
        visible = true;
        NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
        NotificationCenter.DefaultCenter().AddObserver(this,"GUI2SetTrack");
        selectedTrack = 0;
        clickSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        clickSource.loop = false;
        clickSource.playOnAwake = false;
        clickSource.clip = clickSound;
        clickSource.volume = soundVolume;
        // Must come before Locked, whose GUI2SetUp call needs selectedTrack to choose between the
        // selected and other textures.
        GUI2SetCheck();
        NotificationCenter.DefaultCenter().AddObserver(this,"LockedA");
        NotificationCenter.DefaultCenter().AddObserver(this,"LockedB");
        Locked();
    }

    public virtual void Update()
    {
        var index = 0;
        Touch touch;
        // Every touch is hit-tested first. An unlocked button also needs canPress to react, while
        // a locked one needs only visible.
        while(index < Input.touchCount)
        {
        touch = Input.GetTouch(index);
        if(touch.phase == TouchPhase.Began)
        {
        if(GetComponent<GUITexture>().HitTest(touch.position))
        {
        if(!locked && canPress)
        {
        GUI2SetUp();
        }
        else if(locked && visible)
        {
        NotificationCenter.DefaultCenter().PostNotification(this,"LockedGUIV");
        clickSource.Play();
        }
        }
        }
        if(touch.phase == TouchPhase.Stationary)
        {
        if(GetComponent<GUITexture>().HitTest(touch.position))
        {
        if(!locked && canPress)
        {
        GUI2SetDown();
        }
        else if(locked && visible)
        {
        NotificationCenter.DefaultCenter().PostNotification(this,"LockedGUIV");
        }
        }
        }
        if(touch.phase == TouchPhase.Ended)
        {
        if(GetComponent<GUITexture>().HitTest(touch.position))
        {
        // A completed press counts only for an unlocked, pressable button; it plays the click,
        // posts 3 as the track number, and restores the up texture.
        if(!locked && canPress)
        {
        pressCount++;
        clickSource.Play();
        NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",3);
        GUI2SetUp();
        }
        }
        }
        index++;
        }
        // Only one fade step runs per frame, and fading out wins. The move handlers here set
        // fadingOut without clearing fadingIn, so a pending fade in waits until the fade out ends.
        if(fadingOut)
        {
        if(GetComponent<GUITexture>().color.a > 0)
        {
        var fadeOutAlpha = GetComponent<GUITexture>().color.a - (Time.deltaTime * 0.5f);
        var fadeOutColor = GetComponent<GUITexture>().color;
        fadeOutColor.a = fadeOutAlpha;
        GetComponent<GUITexture>().color = fadeOutColor;
        }
        else if(GetComponent<GUITexture>().color.a <= 0)
        {
        // At zero alpha the texture is disabled and both flags are cleared. A hidden button then
        // ignores touches, including the locked-button message, which needs visible.
        fadingOut = false;
        var hiddenAlpha = 0;
        var hiddenColor = GetComponent<GUITexture>().color;
        hiddenColor.a = hiddenAlpha;
        GetComponent<GUITexture>().color = hiddenColor;
        GetComponent<GUITexture>().enabled = false;
        canPress = false;
        visible = false;
        }
        }
        else if(fadingIn)
        {
        if(GetComponent<GUITexture>().color.a < 0.5f)
        {
        var fadeInAlpha = GetComponent<GUITexture>().color.a + (Time.deltaTime * 0.5f);
        var fadeInColor = GetComponent<GUITexture>().color;
        fadeInColor.a = fadeInAlpha;
        GetComponent<GUITexture>().color = fadeInColor;
        }
        else if(GetComponent<GUITexture>().color.a >= 0.5f)
        {
        // Reaching 0.5 alpha ends the fade and sets moving, so the slide follows the fade in and
        // never overlaps it.
        var shownAlpha = 0.5f;
        var shownColor = GetComponent<GUITexture>().color;
        shownColor.a = shownAlpha;
        GetComponent<GUITexture>().color = shownColor;
        moving = true;
        fadingIn = false;
        }
        }
        if(moving)
        {
        Movement();
        }
    }

    /// <summary>
    /// The data is a boxed float x. If x is 0, a fade out starts when alpha is above 0. If x is
    /// positive, a disabled texture is enabled at alpha 0 and fades in, or an enabled one is set
    /// fading in with any fade out cancelled. A negative x only updates targetX.
    /// </summary>
    public virtual void MoveBackTrackB3(Notification notification)
    {
        var isEnabled = true;
        targetX = RuntimeServices.UnboxSingle(notification.data);
        if(targetX == 0)
        {
        if(GetComponent<GUITexture>().color.a > 0)
        {
        fadingOut = true;
        }
        }
        else if(targetX > 0)
        {
        if(GetComponent<GUITexture>().enabled == false)
        {
        GetComponent<GUITexture>().enabled = true;
        var startAlpha = 0;
        var startColor = GetComponent<GUITexture>().color;
        startColor.a = startAlpha;
        GetComponent<GUITexture>().color = startColor;
        fadingIn = true;
        canPress = true;
        visible = true;
        }
        else if(GetComponent<GUITexture>().enabled == isEnabled)
        {
        fadingIn = true;
        fadingOut = false;
        }
        }
    }

    /// <summary>
    /// Same handling as MoveBackTrackB3; the direction comes from Movement comparing trackCount
    /// with currentTrack.
    /// </summary>
    public virtual void MoveAheadTrackB3(Notification notification)
    {
        var isEnabled = true;
        targetX = RuntimeServices.UnboxSingle(notification.data);
        if(targetX == 0)
        {
        if(GetComponent<GUITexture>().color.a > 0)
        {
        fadingOut = true;
        }
        }
        else if(targetX > 0)
        {
        if(GetComponent<GUITexture>().enabled == false)
        {
        GetComponent<GUITexture>().enabled = true;
        var startAlpha = 0;
        var startColor = GetComponent<GUITexture>().color;
        startColor.a = startAlpha;
        GetComponent<GUITexture>().color = startColor;
        fadingIn = true;
        canPress = true;
        visible = true;
        }
        else if(GetComponent<GUITexture>().enabled == isEnabled)
        {
        fadingIn = true;
        fadingOut = false;
        }
        }
    }

    public virtual void CountT(Notification notification)
    {
        // Only records the count; Movement reads it on the next frames while moving is set.
        trackCount = RuntimeServices.UnboxInt32(notification.data);
    }

    /// <summary>
    /// Moves the inset 250 pixels per second toward targetX and snaps to it at the end. Example:
    /// with currentX 200, targetX 450, trackCount 1 and currentTrack 3, x rises about 4.2 per frame
    /// at 60 fps and lands on 450 after about a second. currentTrack becomes 1 and canPress
    /// returns.
    /// </summary>
    public virtual void Movement()
    {
        if(trackCount > currentTrack)
        {
        if(currentX > targetX)
        {
        var leftX = GetComponent<GUITexture>().pixelInset.x - (Time.deltaTime * 250);
        var leftInset = GetComponent<GUITexture>().pixelInset;
        leftInset.x = leftX;
        GetComponent<GUITexture>().pixelInset = leftInset;
        currentX = GetComponent<GUITexture>().pixelInset.x;
        canPress = false;
        }
        else if(currentX <= targetX)
        {
        var leftEndX = targetX;
        var leftEndInset = GetComponent<GUITexture>().pixelInset;
        leftEndInset.x = leftEndX;
        GetComponent<GUITexture>().pixelInset = leftEndInset;
        moving = false;
        currentX = targetX;
        currentTrack = trackCount;
        canPress = true;
        }
        }
        else if(trackCount < currentTrack)
        {
        if(currentX < targetX)
        {
        var rightX = GetComponent<GUITexture>().pixelInset.x + (Time.deltaTime * 250);
        var rightInset = GetComponent<GUITexture>().pixelInset;
        rightInset.x = rightX;
        GetComponent<GUITexture>().pixelInset = rightInset;
        currentX = GetComponent<GUITexture>().pixelInset.x;
        canPress = false;
        }
        else if(currentX >= targetX)
        {
        var rightEndX = targetX;
        var rightEndInset = GetComponent<GUITexture>().pixelInset;
        rightEndInset.x = rightEndX;
        GetComponent<GUITexture>().pixelInset = rightEndInset;
        moving = false;
        currentX = targetX;
        currentTrack = trackCount;
        canPress = true;
        }
        }
        else if(trackCount == currentTrack)
        {
        // Equal counts stop the slide without moving the inset or changing canPress.
        moving = false;
        }
    }

    /// <summary>
    /// Restores presses only while visible; moving is not checked, so presses can be allowed during
    /// a slide.
    /// </summary>
    public virtual void WorkingT()
    {
        if(visible)
        {
        canPress = true;
        }
    }

    /// <summary>
    /// A missing TrackSelected key gives 0, which equals no track number here, so GUI2SetUp falls
    /// through to the bought or plain texture.
    /// </summary>
    public virtual void GUI2SetCheck()
    {
        if(PlayerPrefs.HasKey("TrackSelected") == true)
        {
        selectedTrack = PlayerPrefs.GetInt("TrackSelected");
        }
        else if(PlayerPrefs.HasKey("TrackSelected") == false)
        {
        selectedTrack = 0;
        }
    }

    /// <summary>
    /// Unlocks when the reported track is 2 or higher, and calls GUI2SetUp so the locked texture is
    /// replaced; a lower value shows textureLocked again.
    /// </summary>
    public virtual void LockedA(Notification a)
    {
        unlockedTrack = RuntimeServices.UnboxInt32(a.data);
        if(unlockedTrack >= 2)
        {
        locked = false;
        GUI2SetUp();
        }
        else
        {
        GetComponent<GUITexture>().texture = textureLocked;
        locked = true;
        }
    }

    public virtual void LockedB()
    {
        if(PlayerPrefs.GetInt("Track2") == 1)
        {
        locked = false;
        GUI2SetUp();
        }
        else
        {
        GetComponent<GUITexture>().texture = textureLocked;
        locked = true;
        }
    }

    /// <summary>
    /// Runs once at the end of Start with the same rule as LockedB: the Track2 preference must be
    /// exactly 1.
    /// </summary>
    public virtual void Locked()
    {
        if(PlayerPrefs.GetInt("Track2") == 1)
        {
        locked = false;
        GUI2SetUp();
        }
        else
        {
        GetComponent<GUITexture>().texture = textureLocked;
        locked = true;
        }
    }

    /// <summary>
    /// Bought only when the Track3 preference is exactly 1; a missing key or any other value leaves
    /// it false.
    /// </summary>
    public virtual void GUI2SetCheckBought()
    {
        if(PlayerPrefs.HasKey("Track3"))
        {
        if(PlayerPrefs.GetInt("Track3") == 1)
        {
        bought = true;
        }
        else if(PlayerPrefs.GetInt("Track3") != 1)
        {
        bought = false;
        }
        }
        else if(!PlayerPrefs.HasKey("Track3"))
        {
        bought = false;
        }
    }

    public virtual void GUI2SetTrack(Notification a)
    {
        // The selection is always kept; a locked button redraws it when it unlocks.
        selectedTrack = RuntimeServices.UnboxInt32(a.data);
        if(!locked)
        {
        GUI2SetUp();
        }
    }

    /// <summary>
    /// Selection wins over bought. Otherwise bought is read again from preferences; the two
    /// separate ifs test a bool, so exactly one of them assigns the texture.
    /// </summary>
    public virtual void GUI2SetUp()
    {
        if(selectedTrack == 3)
        {
        GetComponent<GUITexture>().texture = textureSelectedUp;
        }
        else
        {
        GUI2SetCheckBought();
        if(bought)
        {
        GetComponent<GUITexture>().texture = textureBoughtUp;
        }
        if(!bought)
        {
        GetComponent<GUITexture>().texture = textureUp;
        }
        }
    }

    /// <summary>
    /// Relies on the bought value from the last GUI2SetUp instead of reading preferences; a Began
    /// touch normally runs GUI2SetUp before any Stationary frame.
    /// </summary>
    public virtual void GUI2SetDown()
    {
        if(selectedTrack == 3)
        {
        GetComponent<GUITexture>().texture = textureSelectedDown;
        }
        else
        {
        if(bought)
        {
        GetComponent<GUITexture>().texture = textureBoughtDown;
        }
        if(!bought)
        {
        GetComponent<GUITexture>().texture = textureDown;
        }
        }
    }

    /// <summary>
    /// Sets bought when the data is 3, but GUI2SetUp reads the Track3 preference again and replaces
    /// this value.
    /// </summary>
    public virtual void BoughtTrack(Notification a)
    {
        boughtTrack = RuntimeServices.UnboxInt32(a.data);
        if(boughtTrack == 3)
        {
        bought = true;
        }
    }

    /// <summary>
    /// Sizes and places the button as screen fractions, once, from Start. Example for an 800 by 600
    /// screen: width ≈ 128.9, height ≈ 40.4, y ≈ 84.4, and x = 800 − (109.375 + 160) + 128.9 / 8 ≈
    /// 546.7.
    /// </summary>
    public virtual void TexturePosition()
    {
        float insetX = (Screen.width - (Screen.width / 100.0f * 13.671875f + Screen.width / 100.0f * 20.0f)) + Screen.width / 100.0f * 16.113281f / 8.0f;
        var xInset = GetComponent<GUITexture>().pixelInset;
        xInset.x = insetX;
        GetComponent<GUITexture>().pixelInset = xInset;
        float insetY = (Screen.height / 100.0f * 14.0625f);
        var yInset = GetComponent<GUITexture>().pixelInset;
        yInset.y = insetY;
        GetComponent<GUITexture>().pixelInset = yInset;
        float insetWidth = (Screen.width / 100.0f * 16.113281f);
        var widthInset = GetComponent<GUITexture>().pixelInset;
        widthInset.width = insetWidth;
        GetComponent<GUITexture>().pixelInset = widthInset;
        float insetHeight = (Screen.height / 100.0f * 6.7382812f);
        var heightInset = GetComponent<GUITexture>().pixelInset;
        heightInset.height = insetHeight;
        GetComponent<GUITexture>().pixelInset = heightInset;
    }

    public virtual void Main()
    {
    }

}
