/*
 * Drives one touch button drawn by a GUITexture. The button stays hidden until a notification
 * gives it a positive target x; it then fades in to half alpha and slides sideways to that x at
 * 250 pixels per second. The notifications registered in Start feed the shared state. The move
 * handlers set targetX and the fade flags, and CountT sets trackCount, which Movement compares
 * with currentTrack to choose the slide direction. The lock and selection handlers pick the
 * texture. Each frame, Update reads touches, then steps the fades, then calls Movement while
 * moving is set. Lock state comes from the Track28 preference or LockedA data, and the bought look
 * comes from the Track29 preference.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
[System.SerializableAttribute()]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack29 : MonoBehaviour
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
    /// Destination x for the slide, taken from the move notifications; 0 means fade out and hide
    /// instead of sliding.
    /// </summary>
    protected float targetX;

    protected bool fadingOut;

    protected bool fadingIn;

    protected bool moving;

    /// <summary>
    /// Last x written by Movement, compared with targetX to decide when the slide is finished.
    /// </summary>
    protected float currentX;

    /// <summary>
    /// trackCount is the latest value from CountT, and currentTrack is the value reached when the
    /// last slide ended; Movement slides left while trackCount is larger, right while it is
    /// smaller, and stops when they are equal.
    /// </summary>
    protected int trackCount;

    protected int currentTrack;

    /// <summary>
    /// Gates presses: false while hidden or mid-slide, true once shown and settled or after
    /// WorkingT.
    /// </summary>
    protected bool canPress;

    /// <summary>
    /// Stays true until Locked, LockedB or LockedA sees track 28 unlocked; while locked, the button
    /// shows textureLocked and Update ignores its touches.
    /// </summary>
    protected bool locked;

    protected bool visible;

    /// <summary>
    /// Comes from the TrackSelected preference or from GUI2SetTrack; the selected textures show
    /// only when it equals 29.
    /// </summary>
    protected int selectedTrack;

    protected int boughtTrack;

    protected bool bought;

    protected int unlockedTrack;

    public UseThisOneTrack29()
    {
        soundVolume = 4f;
    }

    public virtual void Start()
    {
        // Starts disabled and unpressable, so the button appears only after a move notification
        // with a positive x.
        GetComponent<GUITexture>().enabled = false;
        NotificationCenter.DefaultCenter().AddObserver(this,"MoveBackTrackB29");
        NotificationCenter.DefaultCenter().AddObserver(this,"MoveAheadTrackB29");
        NotificationCenter.DefaultCenter().AddObserver(this,"CountT");
        // TexturePosition must run before currentX is read, so that currentX starts at the
        // computed inset and not at the inspector value.
        TexturePosition();
        currentTrack = 1;
        targetX = 0;
        currentX = GetComponent<GUITexture>().pixelInset.x;
        canPress = false;
        locked = true;
        visible = false;
        NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
        NotificationCenter.DefaultCenter().AddObserver(this,"GUI2SetTrack");
        selectedTrack = 0;
        // Adds a separate non-looping AudioSource for the click; Update plays it only when a press
        // is completed.
        clickSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        clickSource.loop = false;
        clickSource.playOnAwake = false;
        clickSource.clip = clickSound;
        clickSource.volume = soundVolume;
        // GUI2SetCheck runs before Locked because Locked may call GUI2SetUp, which needs
        // selectedTrack to pick the selected texture.
        GUI2SetCheck();
        NotificationCenter.DefaultCenter().AddObserver(this,"LockedA");
        NotificationCenter.DefaultCenter().AddObserver(this,"LockedB");
        Locked();
    }

    public virtual void Update()
    {
        var index = 0;
        Touch touch;
        // Each touch is handled on its own: Began shows the up texture, Stationary the down
        // texture, and Ended counts the press. All three need a hit on the texture, canPress and
        // an unlocked button. TouchPhase.Moved is not handled, so a dragged finger keeps the last
        // texture.
        while(index < Input.touchCount)
        {
        touch = Input.GetTouch(index);
        if(touch.phase == TouchPhase.Began)
        {
        if(GetComponent<GUITexture>().HitTest(touch.position) && canPress && !locked)
        {
        GUI2SetUp();
        }
        }
        if(touch.phase == TouchPhase.Stationary)
        {
        if(GetComponent<GUITexture>().HitTest(touch.position) && canPress && !locked)
        {
        GUI2SetDown();
        }
        }
        if(touch.phase == TouchPhase.Ended)
        {
        if(GetComponent<GUITexture>().HitTest(touch.position) && canPress && !locked)
        {
        // A press counts only when the finger lifts over the button; the notification carries 29
        // as its data, and the up texture is restored.
        pressCount++;
        clickSource.Play();
        NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",29);
        GUI2SetUp();
        }
        }
        index++;
        }
        // Alpha falls by 0.5 per second, so a fade from 0.5 takes about one second. The texture is
        // then disabled and marked invisible and unpressable.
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
        // Runs as a separate check after the fade out, not as an alternative to it. When alpha
        // reaches 0.5 the fade ends and moving is set, so the slide begins only once the button is
        // half visible.
        if(fadingIn)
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
    /// The data is a boxed float x. If x is 0, a fade out starts when anything is visible. If x is
    /// positive, a disabled texture is enabled at alpha 0 and fades in, or an enabled one restarts
    /// its fade in; either way, moving follows once alpha reaches 0.5. A negative x only updates
    /// targetX.
    /// </summary>
    public virtual void MoveBackTrackB29(Notification notification)
    {
        var isEnabled = true;
        targetX = RuntimeServices.UnboxSingle(notification.data);
        if(targetX == 0)
        {
        if(GetComponent<GUITexture>().color.a > 0)
        {
        fadingOut = true;
        fadingIn = false;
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
    /// Handled the same way as MoveBackTrackB29; the slide direction is chosen in Movement from
    /// trackCount, not by which notification arrived.
    /// </summary>
    public virtual void MoveAheadTrackB29(Notification notification)
    {
        var isEnabled = true;
        targetX = RuntimeServices.UnboxSingle(notification.data);
        if(targetX == 0)
        {
        if(GetComponent<GUITexture>().color.a > 0)
        {
        fadingOut = true;
        fadingIn = false;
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
        // Only stores the value; the slide starts later, when a fade in completes and sets moving.
        trackCount = RuntimeServices.UnboxInt32(notification.data);
    }

    /// <summary>
    /// Steps pixelInset.x toward targetX at 250 pixels per second and snaps to it once passed.
    /// Example: with currentX 700, targetX 450, trackCount 2 and currentTrack 1, x falls about 4.2
    /// per frame at 60 fps and reaches 450 after about a second. currentTrack then becomes 2 and
    /// presses are allowed again.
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
        // Equal counts end the slide without touching x or canPress.
        moving = false;
        }
    }

    /// <summary>
    /// Sizes and places the button as fractions of the screen, once, in Start. Example for a 1024
    /// by 768 screen: width ≈ 165, height ≈ 51.75, y = 108, and x = 1024 − (140 + 204.8) + 165 / 8
    /// ≈ 699.8.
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

    /// <summary>
    /// Restores presses only while visible; it does not check moving, so it can allow presses
    /// during a slide.
    /// </summary>
    public virtual void WorkingT()
    {
        if(visible)
        {
        canPress = true;
        }
    }

    /// <summary>
    /// With no saved selection, 0 is used; it matches no track number here, so the plain or bought
    /// texture shows.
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
    /// Unlocks when the reported track is 28 or higher, and calls GUI2SetUp to replace the locked
    /// texture; otherwise it shows textureLocked.
    /// </summary>
    public virtual void LockedA(Notification a)
    {
        unlockedTrack = RuntimeServices.UnboxInt32(a.data);
        if(unlockedTrack >= 28)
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
        if(PlayerPrefs.GetInt("Track28") == 1)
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
    /// Same test as LockedB; the Track28 preference must be exactly 1 to unlock. It runs once at
    /// the end of Start.
    /// </summary>
    public virtual void Locked()
    {
        if(PlayerPrefs.GetInt("Track28") == 1)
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
    /// Bought only when the Track29 preference is exactly 1; a missing key or any other value means
    /// not bought.
    /// </summary>
    public virtual void GUI2SetCheckBought()
    {
        if(PlayerPrefs.HasKey("Track29"))
        {
        if(PlayerPrefs.GetInt("Track29") == 1)
        {
        bought = true;
        }
        else if(PlayerPrefs.GetInt("Track29") != 1)
        {
        bought = false;
        }
        }
        else if(!PlayerPrefs.HasKey("Track29"))
        {
        bought = false;
        }
    }

    public virtual void GUI2SetTrack(Notification a)
    {
        // The new selection is stored even while locked; only an unlocked button redraws, so a
        // locked one keeps textureLocked.
        selectedTrack = RuntimeServices.UnboxInt32(a.data);
        if(!locked)
        {
        GUI2SetUp();
        }
    }

    /// <summary>
    /// The selected look wins over bought. Otherwise the bought flag is read again from preferences
    /// before choosing between the bought and plain textures.
    /// </summary>
    public virtual void GUI2SetUp()
    {
        if(selectedTrack == 29)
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
        else if(!bought)
        {
        GetComponent<GUITexture>().texture = textureUp;
        }
        }
    }

    /// <summary>
    /// Uses the bought value left by the last GUI2SetUp instead of reading preferences again; in
    /// Update, a Began touch normally runs GUI2SetUp first.
    /// </summary>
    public virtual void GUI2SetDown()
    {
        if(selectedTrack == 29)
        {
        GetComponent<GUITexture>().texture = textureSelectedDown;
        }
        else if(bought)
        {
        GetComponent<GUITexture>().texture = textureBoughtDown;
        }
        else if(!bought)
        {
        GetComponent<GUITexture>().texture = textureDown;
        }
    }

    /// <summary>
    /// Sets bought when the data is 29, but the next GUI2SetUp reads the Track29 preference again
    /// and replaces this value.
    /// </summary>
    public virtual void BoughtTrack(Notification notification)
    {
        boughtTrack = RuntimeServices.UnboxInt32(notification.data);
        if(boughtTrack == 29)
        {
        bought = true;
        }
    }

    public virtual void Main()
    {
    }

}
