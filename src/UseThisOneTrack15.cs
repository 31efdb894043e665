/*
 * Runs one tappable on-screen button for track 15, drawn with a GUITexture. Start places and sizes
 * it from the screen, hides it, locks it and registers for notifications. A move notification with
 * a positive x fades it in to half alpha, and Movement then slides it at 250 pixels per second
 * toward that x; an x of 0 fades it out and disables it. count1 from CountT, compared with count2,
 * picks the slide direction. Taps act only while the button is visible, not sliding and unlocked,
 * and a finished tap plays a sound and posts ButtonPressedTrack with 15. The texture follows the
 * saved selected track, the Track15 pref and the lock state, which comes from the Track14 pref or
 * from LockedA.
 */
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// All methods use this.guiTexture, which the RequireComponent attribute makes Unity add next to
/// this component.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
public class UseThisOneTrack15 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Counts taps that end on the visible, unlocked button.
    /// </summary>
    private int amountTuched;
    /// <summary>
    /// Rest texture when another track is selected and the Track15 pref is 1.
    /// </summary>
    public UnityEngine.Texture2D Track15on;
    /// <summary>
    /// Pressed texture when another track is selected and sTART is true.
    /// </summary>
    public UnityEngine.Texture2D Track15offDark;
    /// <summary>
    /// Rest texture when another track is selected and the Track15 pref is missing or not 1.
    /// </summary>
    public UnityEngine.Texture2D Track15off;
    /// <summary>
    /// Pressed texture when another track is selected and sTART is false.
    /// </summary>
    public UnityEngine.Texture2D Track15offidle;
    /// <summary>
    /// Rest texture while wORKINGKET is 15.
    /// </summary>
    public UnityEngine.Texture2D Track15Dark;
    /// <summary>
    /// Pressed texture while wORKINGKET is 15.
    /// </summary>
    public UnityEngine.Texture2D Track15idle;
    /// <summary>
    /// Drawn by every failed lock check.
    /// </summary>
    public UnityEngine.Texture2D LockedTrack15;
    public UnityEngine.AudioClip soundWhenPressed;
    private float btnVolume;
    private UnityEngine.AudioSource btnSound;
    /// <summary>
    /// Slide target for pixelInset.x from the last move notification; 0 means hide.
    /// </summary>
    private float posX;
    /// <summary>
    /// While set, Update fades alpha down to 0 and then hides the button.
    /// </summary>
    private bool disablePosX;
    /// <summary>
    /// While set, Update fades alpha up to 0.5 and then starts the slide.
    /// </summary>
    private bool enablePosX;
    private bool bisMoving;
    /// <summary>
    /// Cached pixelInset.x used to detect arrival at posX.
    /// </summary>
    private float currentX;
    private int count1;
    /// <summary>
    /// count1 as it was when the last slide ended; starts at 1.
    /// </summary>
    private int count2;
    /// <summary>
    /// Gates all touch handling; false while hidden or sliding.
    /// </summary>
    private bool tURNFALSE;
    private bool lOCKED;
    /// <summary>
    /// True from the moment a move notification shows the button until its fade-out ends; WorkingT
    /// needs it.
    /// </summary>
    private bool bOUGHTBOOK;
    /// <summary>
    /// Selected track number; 15 marks this button as selected.
    /// </summary>
    private int wORKINGKET;
    private int truuth;
    /// <summary>
    /// Whether track 15 counts as bought.
    /// </summary>
    private bool sTART;
    private int pOOP;

    public UseThisOneTrack15()
    {
        btnVolume = 4f;
    }

    /// <summary>
    /// Sets up a hidden, locked button whose taps are blocked until a move notification shows it
    /// and a lock check clears it.
    /// </summary>
    public virtual void Start()
    {
        ((UnityEngine.Behaviour)this.guiTexture).enabled = false;
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB15");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB15");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        // Must precede the read of currentX below, so that currentX starts from the computed
        // position.
        TexturePosition();
        // Starting at 1 means a later CountT of 2 slides left, 0 slides right and 1 leaves the
        // button still.
        count2 = 1;
        posX = 0f;
        currentX = this.guiTexture.pixelInset.x;
        tURNFALSE = false;
        lOCKED = true;
        bOUGHTBOOK = false;
        NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
        NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
        wORKINGKET = 0;
        // The AudioSource is created before any tap can call btnSound.Play.
        btnSound = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
        btnSound.loop = false;
        btnSound.playOnAwake = false;
        btnSound.clip = soundWhenPressed;
        btnSound.volume = btnVolume;
        // The saved selection must be loaded before Locked calls GUI2SetUp, so a selected track 15
        // draws Track15Dark straight away.
        GUI2SetCheck();
        NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
        NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
        Locked();
    }

    public virtual void Update()
    {
        int touchIndex = 0;
        UnityEngine.Touch touch;
        // Touches are handled one by one; each branch needs a hit, tURNFALSE and !lOCKED, and
        // other touch phases are ignored.
        for (; touchIndex < UnityEngine.Input.touchCount; touchIndex++)
        {
            touch = UnityEngine.Input.GetTouch(touchIndex);
            if (touch.phase == UnityEngine.TouchPhase.Began && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position) && tURNFALSE && !lOCKED)
                GUI2SetUp();
            // Stationary repeats on every frame a finger rests on the button.
            if (touch.phase == UnityEngine.TouchPhase.Stationary && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position) && tURNFALSE && !lOCKED)
                GUI2SetDown();
            // A finished tap counts, plays the sound, posts 15 as the track number and redraws the
            // rest texture.
            if (touch.phase == UnityEngine.TouchPhase.Ended && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position) && tURNFALSE && !lOCKED)
            {
                amountTuched++;
                btnSound.Play();
                NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", (object)15);
                GUI2SetUp();
            }
        }

        // Alpha falls by 0.5 per second; a deltaTime of 0.02 removes 0.01 per frame.
        if (disablePosX)
        {
            if (this.guiTexture.color.a > 0)
            {
                float fadedAlpha = this.guiTexture.color.a - (UnityEngine.Time.deltaTime * 0.5f);
                Color fadedColor = this.guiTexture.color;
                fadedColor.a = fadedAlpha;
                this.guiTexture.color = fadedColor;
            }
            else if (this.guiTexture.color.a <= 0)
            {
                // Alpha is clamped to 0, the texture is disabled and taps are blocked; clearing
                // bOUGHTBOOK keeps WorkingT from reopening taps.
                disablePosX = false;
                int hiddenAlpha = 0;
                Color hiddenColor = this.guiTexture.color;
                hiddenColor.a = (float)hiddenAlpha;
                this.guiTexture.color = hiddenColor;
                ((UnityEngine.Behaviour)this.guiTexture).enabled = false;
                tURNFALSE = false;
                bOUGHTBOOK = false;
            }
        }

        // Alpha climbs by 0.5 per second, so a fade from 0 reaches 0.5 in about a second.
        if (enablePosX)
        {
            if (this.guiTexture.color.a < 0.5f)
            {
                float risingAlpha = this.guiTexture.color.a + (UnityEngine.Time.deltaTime * 0.5f);
                Color risingColor = this.guiTexture.color;
                risingColor.a = risingAlpha;
                this.guiTexture.color = risingColor;
            }
            else if (this.guiTexture.color.a >= 0.5f)
            {
                // Clamps to 0.5 and only then starts the slide.
                float fullAlpha = 0.5f;
                Color fullColor = this.guiTexture.color;
                fullColor.a = fullAlpha;
                this.guiTexture.color = fullColor;
                bisMoving = true;
                enablePosX = false;
            }
        }

        if (bisMoving)
            Movement();
    }

    /// <summary>
    /// posX is overwritten before the checks, so a negative value changes the slide target without
    /// starting a fade.
    /// </summary>
    public virtual void MoveBackTrackB15(Notification notification)
    {
        bool enabledState = true;
        posX = ((float)RuntimeServices.UnboxSingle(notification.data));
        // Zero fades the button out unless it is already fully transparent.
        if (posX == 0)
        {
            if (this.guiTexture.color.a > 0)
            {
                disablePosX = true;
                enablePosX = false;
            }
        }
        else if (posX > 0)
        {
            // A hidden button is enabled at alpha 0, fades in, accepts taps and sets bOUGHTBOOK.
            if (!((UnityEngine.Behaviour)this.guiTexture).enabled)
            {
                ((UnityEngine.Behaviour)this.guiTexture).enabled = true;
                float startAlpha = 0f;
                Color startColor = this.guiTexture.color;
                startColor.a = startAlpha;
                this.guiTexture.color = startColor;
                enablePosX = true;
                tURNFALSE = true;
                bOUGHTBOOK = true;
            }
            else if (((UnityEngine.Behaviour)this.guiTexture).enabled == enabledState)
            {
                // enabledState is always true, so this is the visible case: the fade-in restarts
                // and any fade-out is cancelled.
                enablePosX = true;
                disablePosX = false;
            }
        }
    }

    /// <summary>
    /// Works exactly like MoveBackTrackB15; the direction is decided later in Movement from the
    /// counts.
    /// </summary>
    public virtual void MoveAheadTrackB15(Notification notification)
    {
        bool enabledState = true;
        posX = ((float)RuntimeServices.UnboxSingle(notification.data));
        if (posX == 0)
        {
            if (this.guiTexture.color.a > 0)
            {
                disablePosX = true;
                enablePosX = false;
            }
        }
        else if (posX > 0)
        {
            if (!((UnityEngine.Behaviour)this.guiTexture).enabled)
            {
                ((UnityEngine.Behaviour)this.guiTexture).enabled = true;
                float startAlpha = 0f;
                Color startColor = this.guiTexture.color;
                startColor.a = startAlpha;
                this.guiTexture.color = startColor;
                enablePosX = true;
                tURNFALSE = true;
                bOUGHTBOOK = true;
            }
            else if (((UnityEngine.Behaviour)this.guiTexture).enabled == enabledState)
            {
                enablePosX = true;
                disablePosX = false;
            }
        }
    }

    /// <summary>
    /// Stores the count only; Movement uses it after the next fade-in completes.
    /// </summary>
    public virtual void CountT(Notification notification)
    {
        count1 = ((int)RuntimeServices.UnboxInt32(notification.data));
    }

    /// <summary>
    /// Example: count1 0, count2 1, currentX 300, posX 400, deltaTime 0.04. The button moves right
    /// 10 pixels per frame and snaps to 400 after about 10 frames.
    /// </summary>
    public virtual void Movement()
    {
        // A larger count1 moves the button left.
        if (count1 > count2)
        {
            if (currentX > posX)
            {
                float newX = this.guiTexture.pixelInset.x - (UnityEngine.Time.deltaTime * 250);
                Rect inset = this.guiTexture.pixelInset;
                inset.x = newX;
                this.guiTexture.pixelInset = inset;
                currentX = this.guiTexture.pixelInset.x;
                tURNFALSE = false;
            }
            else if (currentX <= posX)
            {
                // Snaps to posX to avoid overshoot, syncs count2 so later calls stop, and
                // re-enables taps.
                float targetX = posX;
                Rect inset = this.guiTexture.pixelInset;
                inset.x = targetX;
                this.guiTexture.pixelInset = inset;
                bisMoving = false;
                currentX = posX;
                count2 = count1;
                tURNFALSE = true;
            }
        }
        else if (count1 < count2)
        {
            // A smaller count1 moves the button right.
            if (currentX < posX)
            {
                float newX = this.guiTexture.pixelInset.x + (UnityEngine.Time.deltaTime * 250);
                Rect inset = this.guiTexture.pixelInset;
                inset.x = newX;
                this.guiTexture.pixelInset = inset;
                currentX = this.guiTexture.pixelInset.x;
                tURNFALSE = false;
            }
            else if (currentX >= posX)
            {
                float targetX = posX;
                Rect inset = this.guiTexture.pixelInset;
                inset.x = targetX;
                this.guiTexture.pixelInset = inset;
                bisMoving = false;
                currentX = posX;
                count2 = count1;
                tURNFALSE = true;
            }
        }
        else if (count1 == count2)
        {
            // Equal counts leave the button in place and end the movement.
            bisMoving = false;
        }
    }

    /// <summary>
    /// Positions and sizes the button from the screen size. For 1024x768: x ≈ 699.8, y = 108, width
    /// ≈ 165, height ≈ 51.75.
    /// </summary>
    public virtual void TexturePosition()
    {
        float left = UnityEngine.Screen.width - ((UnityEngine.Screen.width / 100f * 13.671875f) + (UnityEngine.Screen.width / 100f * 20f)) + ((UnityEngine.Screen.width / 100f * 16.113281f) / 8f);
        // pixelInset is a Rect struct copy, so each edit is written back through the property.
        Rect leftInset = this.guiTexture.pixelInset;
        leftInset.x = left;
        this.guiTexture.pixelInset = leftInset;
        float bottom = UnityEngine.Screen.height / 100f * 14.0625f;
        Rect bottomInset = this.guiTexture.pixelInset;
        bottomInset.y = bottom;
        this.guiTexture.pixelInset = bottomInset;
        float width = UnityEngine.Screen.width / 100f * 16.113281f;
        Rect widthInset = this.guiTexture.pixelInset;
        widthInset.width = width;
        this.guiTexture.pixelInset = widthInset;
        float height = UnityEngine.Screen.height / 100f * 6.7382812f;
        Rect heightInset = this.guiTexture.pixelInset;
        heightInset.height = height;
        this.guiTexture.pixelInset = heightInset;
    }

    /// <summary>
    /// Taps come back only while bOUGHTBOOK is set, that is, after a show and before the fade-out
    /// ends.
    /// </summary>
    public virtual void WorkingT()
    {
        if (bOUGHTBOOK)
            tURNFALSE = true;
    }

    /// <summary>
    /// With no saved key, 0 is used, which selects no track.
    /// </summary>
    public virtual void GUI2SetCheck()
    {
        if (UnityEngine.PlayerPrefs.HasKey("TrackSelected"))
            wORKINGKET = UnityEngine.PlayerPrefs.GetInt("TrackSelected");
        else if (!UnityEngine.PlayerPrefs.HasKey("TrackSelected"))
            wORKINGKET = 0;
    }

    /// <summary>
    /// Example: a value of 13 shows LockedTrack15 and blocks taps, while 14 or above unlocks and
    /// redraws the button.
    /// </summary>
    public virtual void LockedA(Notification notification)
    {
        truuth = ((int)RuntimeServices.UnboxInt32(notification.data));
        // Unlocks once the bought or chosen track reaches the previous one, 14.
        if (truuth >= 14)
        {
            lOCKED = false;
            GUI2SetUp();
        }
        else
        {
            this.guiTexture.texture = (UnityEngine.Texture)LockedTrack15;
            lOCKED = true;
        }
    }

    /// <summary>
    /// GetInt returns 0 for a missing key, so the button stays locked until Track14 is stored as
    /// exactly 1.
    /// </summary>
    public virtual void LockedB()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Track14") == 1)
        {
            lOCKED = false;
            GUI2SetUp();
        }
        else
        {
            this.guiTexture.texture = (UnityEngine.Texture)LockedTrack15;
            lOCKED = true;
        }
    }

    /// <summary>
    /// Same Track14 test as LockedB, run from Start to set the first lock state.
    /// </summary>
    public virtual void Locked()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Track14") == 1)
        {
            lOCKED = false;
            GUI2SetUp();
        }
        else
        {
            this.guiTexture.texture = (UnityEngine.Texture)LockedTrack15;
            lOCKED = true;
        }
    }

    /// <summary>
    /// sTART is true only for a stored 1; any other value or a missing key gives false.
    /// </summary>
    public virtual void GUI2SetCheckBought()
    {
        if (UnityEngine.PlayerPrefs.HasKey("Track15"))
        {
            if (UnityEngine.PlayerPrefs.GetInt("Track15") == 1)
                sTART = true;
            else if (UnityEngine.PlayerPrefs.GetInt("Track15") != 1)
                sTART = false;
        }
        else if (!UnityEngine.PlayerPrefs.HasKey("Track15"))
            sTART = false;
    }

    /// <summary>
    /// Stores the new selection even while locked; an unlocked button redraws at once.
    /// </summary>
    public virtual void GUI2SetTrack(Notification notification)
    {
        wORKINGKET = ((int)RuntimeServices.UnboxInt32(notification.data));
        if (!lOCKED)
        {
            GUI2SetUp();
        }
    }

    /// <summary>
    /// The selected button skips the pref read; any other button reads the Track15 pref again, so a
    /// saved purchase appears at the next redraw.
    /// </summary>
    public virtual void GUI2SetUp()
    {
        if (wORKINGKET == 15)
            this.guiTexture.texture = (UnityEngine.Texture)Track15Dark;
        else
        {
            GUI2SetCheckBought();
            if (sTART)
                this.guiTexture.texture = (UnityEngine.Texture)Track15on;
            else if (!sTART)
                this.guiTexture.texture = (UnityEngine.Texture)Track15off;
        }
    }

    /// <summary>
    /// Uses sTART as last set, without reading prefs.
    /// </summary>
    public virtual void GUI2SetDown()
    {
        if (wORKINGKET == 15)
            this.guiTexture.texture = (UnityEngine.Texture)Track15idle;
        else if (sTART)
            this.guiTexture.texture = (UnityEngine.Texture)Track15offDark;
        else if (!sTART)
            this.guiTexture.texture = (UnityEngine.Texture)Track15offidle;
    }

    /// <summary>
    /// Only 15 sets sTART, with no redraw; the next GUI2SetUp for a non-selected button replaces it
    /// with the pref value.
    /// </summary>
    public virtual void BoughtTrack(Notification notification)
    {
        pOOP = ((int)RuntimeServices.UnboxInt32(notification.data));
        if (pOOP == 15)
            sTART = true;
    }

    public virtual void Main()
    {
    }
}
