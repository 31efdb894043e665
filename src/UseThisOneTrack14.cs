/*
 * Runs one tappable on-screen button for track 14, drawn with a GUITexture. Start sizes the button
 * from the screen, hides it, locks it and registers for notifications. A move notification with a
 * positive x fades it in to half alpha, and Movement then slides it sideways at 250 pixels per
 * second toward that x; an x of 0 fades it out and disables it. The slide direction comes from
 * comparing count1 (set by CountT) with count2. Taps only count while the button is visible, not
 * sliding and unlocked; a finished tap plays a sound and posts ButtonPressedTrack with 14. The
 * texture drawn depends on the saved selected track, whether the Track14 pref is 1, and the lock
 * state, which comes from the Track13 pref or from LockedA.
 */
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Every method reads or writes this.guiTexture, and the RequireComponent attribute makes Unity add
/// a GUITexture alongside this component.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
public class UseThisOneTrack14 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Counts taps that end on the visible, unlocked button.
    /// </summary>
    private int amountTuched;
    /// <summary>
    /// Rest texture when another track is selected and the Track14 pref is 1.
    /// </summary>
    public UnityEngine.Texture2D Track14on;
    /// <summary>
    /// Pressed texture when another track is selected and sTART is true.
    /// </summary>
    public UnityEngine.Texture2D Track14offDark;
    /// <summary>
    /// Rest texture when another track is selected and the Track14 pref is missing or not 1.
    /// </summary>
    public UnityEngine.Texture2D Track14off;
    /// <summary>
    /// Pressed texture when another track is selected and sTART is false.
    /// </summary>
    public UnityEngine.Texture2D Track14offidle;
    /// <summary>
    /// Rest texture while wORKINGKET is 14.
    /// </summary>
    public UnityEngine.Texture2D Track14Dark;
    /// <summary>
    /// Pressed texture while wORKINGKET is 14.
    /// </summary>
    public UnityEngine.Texture2D Track14idle;
    /// <summary>
    /// Drawn whenever a lock check fails, replacing whatever texture was showing.
    /// </summary>
    public UnityEngine.Texture2D LockedTrack14;
    public UnityEngine.AudioClip soundWhenPressed;
    private float btnVolume;
    private UnityEngine.AudioSource btnSound;
    /// <summary>
    /// Target left edge in pixels from the last move notification; 0 means hide, and a positive
    /// value is where Movement stops the slide.
    /// </summary>
    private float posX;
    /// <summary>
    /// While set, Update lowers alpha each frame until it reaches 0 and then hides the button.
    /// </summary>
    private bool disablePosX;
    /// <summary>
    /// While set, Update raises alpha to 0.5 and then starts the slide.
    /// </summary>
    private bool enablePosX;
    private bool bisMoving;
    /// <summary>
    /// Cached pixelInset.x, compared with posX to detect when the slide has arrived.
    /// </summary>
    private float currentX;
    private int count1;
    /// <summary>
    /// Value count1 had when the last slide finished; Movement compares count1 with it to choose a
    /// direction.
    /// </summary>
    private int count2;
    /// <summary>
    /// Gates all touch handling: false while hidden or sliding, true once shown or when a slide
    /// ends.
    /// </summary>
    private bool tURNFALSE;
    private bool lOCKED;
    /// <summary>
    /// Set when a move notification shows the button and cleared when the fade-out ends; WorkingT
    /// only re-enables taps while it is set.
    /// </summary>
    private bool bOUGHTBOOK;
    /// <summary>
    /// Selected track number; 14 means this button is the selected one.
    /// </summary>
    private int wORKINGKET;
    private int truuth;
    /// <summary>
    /// Whether track 14 counts as bought, filled by GUI2SetCheckBought or BoughtTrack.
    /// </summary>
    private bool sTART;
    private int pOOP;

    public UseThisOneTrack14()
    {
        btnVolume = 4f;
    }

    /// <summary>
    /// The button starts hidden, locked and with taps blocked; it stays untouchable until a move
    /// notification shows it and a lock check clears it.
    /// </summary>
    public virtual void Start()
    {
        ((UnityEngine.Behaviour)this.guiTexture).enabled = false;
        // The registered names match the handler methods of the same names below.
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB14");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB14");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        // Runs before currentX is read, so currentX starts from the computed left edge rather than
        // the inset the button had before.
        TexturePosition();
        // With count2 at 1, a later CountT of 2 makes Movement slide left, 0 slides right, and 1
        // gives no slide.
        count2 = 1;
        posX = 0f;
        currentX = this.guiTexture.pixelInset.x;
        tURNFALSE = false;
        lOCKED = true;
        bOUGHTBOOK = false;
        NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
        NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
        wORKINGKET = 0;
        // The AudioSource is created here, before any tap can reach btnSound.Play.
        btnSound = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
        btnSound.loop = false;
        btnSound.playOnAwake = false;
        btnSound.clip = soundWhenPressed;
        btnSound.volume = btnVolume;
        // Loads the saved selection before Locked, so that the GUI2SetUp call inside Locked can
        // already pick Track14Dark.
        GUI2SetCheck();
        NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
        NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
        Locked();
    }

    public virtual void Update()
    {
        int touchIndex = 0;
        UnityEngine.Touch touch;
        // Each touch is checked on its own; every branch needs a hit on the button, tURNFALSE and
        // !lOCKED, and the Moved and Canceled phases change nothing.
        for (; touchIndex < UnityEngine.Input.touchCount; touchIndex++)
        {
            touch = UnityEngine.Input.GetTouch(touchIndex);
            if (touch.phase == UnityEngine.TouchPhase.Began && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position) && tURNFALSE && !lOCKED)
                GUI2SetUp();
            // Stationary fires on every frame a finger rests on the button, keeping the pressed
            // texture.
            if (touch.phase == UnityEngine.TouchPhase.Stationary && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position) && tURNFALSE && !lOCKED)
                GUI2SetDown();
            // Ended counts the tap, plays the sound, posts 14 as the track number and redraws the
            // rest texture.
            if (touch.phase == UnityEngine.TouchPhase.Ended && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position) && tURNFALSE && !lOCKED)
            {
                amountTuched++;
                btnSound.Play();
                NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", (object)14);
                GUI2SetUp();
            }
        }

        // Alpha drops by 0.5 per second; at a deltaTime of 0.02 that is 0.01 per frame, so a fade
        // from 0.5 takes about 50 frames.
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
                // Clamps alpha to exactly 0, disables the texture and blocks taps; clearing
                // bOUGHTBOOK stops WorkingT from re-enabling taps on the hidden button.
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

        // Alpha rises by 0.5 per second, so a fade from 0 to 0.5 takes about one second.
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
                // Clamps alpha to 0.5 instead of overshooting, then hands over to Movement, so the
                // slide only starts once the fade-in is done.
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
    /// posX is stored before any check, so a negative value still becomes the slide target even
    /// though it starts neither fade.
    /// </summary>
    public virtual void MoveBackTrackB14(Notification notification)
    {
        bool enabledState = true;
        posX = ((float)RuntimeServices.UnboxSingle(notification.data));
        // A zero target fades the button out only if some alpha is left; if it is already
        // invisible, nothing changes.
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
            // A hidden button is enabled at alpha 0, starts fading in, accepts taps and is marked
            // in bOUGHTBOOK.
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
                // enabledState is always true, so this is the visible case: restart the fade-in
                // and cancel any fade-out. If alpha is already 0.5, the next Update goes straight
                // to Movement.
                enablePosX = true;
                disablePosX = false;
            }
        }
    }

    /// <summary>
    /// Takes the same steps as MoveBackTrackB14; the slide direction comes from count1 against
    /// count2, not from which notification arrived.
    /// </summary>
    public virtual void MoveAheadTrackB14(Notification notification)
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
    /// Only stores the count; it takes effect the next time Movement runs, after a fade-in
    /// finishes.
    /// </summary>
    public virtual void CountT(Notification notification)
    {
        count1 = ((int)RuntimeServices.UnboxInt32(notification.data));
    }

    /// <summary>
    /// Example: count1 2, count2 1, currentX 700, posX 500, deltaTime 0.02. Each frame moves 5
    /// pixels left, so after about 40 frames currentX is at or below 500 and snaps to exactly 500.
    /// </summary>
    public virtual void Movement()
    {
        if (count1 > count2)
        {
            if (currentX > posX)
            {
                float newX = this.guiTexture.pixelInset.x - (UnityEngine.Time.deltaTime * 250);
                Rect inset = this.guiTexture.pixelInset;
                inset.x = newX;
                this.guiTexture.pixelInset = inset;
                currentX = this.guiTexture.pixelInset.x;
                // Taps stay blocked for the whole slide.
                tURNFALSE = false;
            }
            else if (currentX <= posX)
            {
                // Snapping avoids overshoot. If currentX is already past posX, the button jumps
                // there at once. Copying count1 into count2 makes later calls see equal counts and
                // stop.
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
            // The mirror case: the button moves right until it reaches posX.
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
            // Equal counts mean no slide; the button stays where it is and bisMoving is cleared.
            bisMoving = false;
        }
    }

    /// <summary>
    /// Places and sizes the button as fractions of the screen. For 1024x768: x = 1024 - (140 +
    /// 204.8) + 165/8 ≈ 699.8, y = 108, width ≈ 165, height ≈ 51.75.
    /// </summary>
    public virtual void TexturePosition()
    {
        float left = UnityEngine.Screen.width - ((UnityEngine.Screen.width / 100f * 13.671875f) + (UnityEngine.Screen.width / 100f * 20f)) + ((UnityEngine.Screen.width / 100f * 16.113281f) / 8f);
        // pixelInset returns a Rect struct copy, so each change is made on a local copy and
        // written back.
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
    /// Re-enables taps only while a move notification has shown the button; after a fade-out,
    /// bOUGHTBOOK is false and this does nothing.
    /// </summary>
    public virtual void WorkingT()
    {
        if (bOUGHTBOOK)
            tURNFALSE = true;
    }

    /// <summary>
    /// A missing key gives 0, which matches no track, so no button draws its selected texture.
    /// </summary>
    public virtual void GUI2SetCheck()
    {
        if (UnityEngine.PlayerPrefs.HasKey("TrackSelected"))
            wORKINGKET = UnityEngine.PlayerPrefs.GetInt("TrackSelected");
        else if (!UnityEngine.PlayerPrefs.HasKey("TrackSelected"))
            wORKINGKET = 0;
    }

    /// <summary>
    /// Example: 13 or 20 unlocks the button and redraws it; 12 shows LockedTrack14 and blocks taps.
    /// </summary>
    public virtual void LockedA(Notification notification)
    {
        truuth = ((int)RuntimeServices.UnboxInt32(notification.data));
        if (truuth >= 13)
        {
            lOCKED = false;
            GUI2SetUp();
        }
        else
        {
            this.guiTexture.texture = (UnityEngine.Texture)LockedTrack14;
            lOCKED = true;
        }
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so track 14 stays locked until Track13 is
    /// stored as exactly 1.
    /// </summary>
    public virtual void LockedB()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Track13") == 1)
        {
            lOCKED = false;
            GUI2SetUp();
        }
        else
        {
            this.guiTexture.texture = (UnityEngine.Texture)LockedTrack14;
            lOCKED = true;
        }

    }

    /// <summary>
    /// Runs the same Track13 test as LockedB; Start calls it to set the first lock state.
    /// </summary>
    public virtual void Locked()
    {
        if (UnityEngine.PlayerPrefs.GetInt("Track13") == 1)
        {
            lOCKED = false;
            GUI2SetUp();
        }
        else
        {
            this.guiTexture.texture = (UnityEngine.Texture)LockedTrack14;
            lOCKED = true;
        }
    }

    /// <summary>
    /// Only a stored 1 counts as bought; 0, any other value or a missing key gives false.
    /// </summary>
    public virtual void GUI2SetCheckBought()
    {
        if (UnityEngine.PlayerPrefs.HasKey("Track14"))
        {
            if (UnityEngine.PlayerPrefs.GetInt("Track14") == 1)
                sTART = true;
            else if (UnityEngine.PlayerPrefs.GetInt("Track14") != 1)
                sTART = false;
        }
        else if (!UnityEngine.PlayerPrefs.HasKey("Track14"))
            sTART = false;
    }

    /// <summary>
    /// The data is the newly selected track number; a value of 14 makes this button draw
    /// Track14Dark.
    /// </summary>
    public virtual void GUI2SetTrack(Notification notification)
    {
        // The selection is always kept; a locked button redraws it when it unlocks.
        wORKINGKET = ((int)RuntimeServices.UnboxInt32(notification.data));
        if (!lOCKED)
        {
            GUI2SetUp();
        }
    }

    /// <summary>
    /// A selected button skips the pref read. Otherwise the Track14 pref is read again on every
    /// call, so a purchase saved to prefs shows at the next redraw.
    /// </summary>
    public virtual void GUI2SetUp()
    {
        if (wORKINGKET == 14)
            this.guiTexture.texture = (UnityEngine.Texture)Track14Dark;
        else
        {
            GUI2SetCheckBought();
            if (sTART)
                this.guiTexture.texture = (UnityEngine.Texture)Track14on;
            else if (!sTART)
                this.guiTexture.texture = (UnityEngine.Texture)Track14off;
        }
    }

    /// <summary>
    /// Does not read prefs again; it relies on sTART from the last GUI2SetCheckBought or
    /// BoughtTrack.
    /// </summary>
    public virtual void GUI2SetDown()
    {
        if (wORKINGKET == 14)
            this.guiTexture.texture = (UnityEngine.Texture)Track14idle;
        else if (sTART)
            this.guiTexture.texture = (UnityEngine.Texture)Track14offDark;
        else if (!sTART)
            this.guiTexture.texture = (UnityEngine.Texture)Track14offidle;
    }

    /// <summary>
    /// Only 14 sets sTART, and nothing is redrawn here; the next GUI2SetUp for a non-selected
    /// button overwrites sTART with the pref value.
    /// </summary>
    public virtual void BoughtTrack(Notification notification)
    {
        pOOP = ((int)RuntimeServices.UnboxInt32(notification.data));
        if (pOOP == 14)
            sTART = true;
    }

    public virtual void Main()
    {
    }
}
