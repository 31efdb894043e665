/*
 * Fades, positions and slides one GUITexture in answer to notifications. Start subscribes to three
 * messages, sizes and places the inset from the screen, and hides it. Incoming target x values
 * choose fade-in or fade-out, and CountT supplies a count. Once fade-in reaches half alpha,
 * Movement moves the inset 250 pixels per second toward the target, with count against work giving
 * the direction. The texture tracks a PlayerPrefs key rechecked on a timer.
 */
using UnityEngine;

[System.Serializable]
public class Track12 : MonoBehaviour
{
    public Texture2D unlockedImage;
    public Texture2D lockedImage;
    /// <summary>
    /// Destination x for the slide, or 0 to request a fade-out.
    /// </summary>
    float targetX;
    bool fadeOut = false;
    bool fadeIn = false;
    bool moving = false;
    /// <summary>
    /// Copy of the inset x used for target comparisons in Movement.
    /// </summary>
    float posF;
    int count;
    /// <summary>
    /// count holds the last CountT value; work holds the count at the last arrival and starts at 1.
    /// </summary>
    int work;
    float speed;

    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI12");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI12");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        work = 1;
        targetX = 0;
        // Must follow TexturePosition so the slide starts from the layout position.
        posF = GetComponent<GUITexture>().pixelInset.x;
        GetComponent<GUITexture>().enabled = false;
        LockedImage();
        // Rechecks the unlock key after 1 second and every 1.1 seconds after that.
        InvokeRepeating("LockedImage", 1, 1.1f);
    }

    public virtual void Update()
    {
        if (fadeOut == true)
        {
            // 0.5 alpha per second downward; once at or below 0 the fade stops, alpha is set to 0
            // and the texture is disabled.
            if (GetComponent<GUITexture>().color.a > 0)
            {
                var sa = GetComponent<GUITexture>().color.a - Time.deltaTime * 0.5f;
                var color = GetComponent<GUITexture>().color;
                color.a = sa;
                GetComponent<GUITexture>().color = color;
            }
            else if (GetComponent<GUITexture>().color.a <= 0)
            {
                fadeOut = false;
                var sa = 0;
                var color = GetComponent<GUITexture>().color;
                color.a = sa;
                GetComponent<GUITexture>().color = color;
                GetComponent<GUITexture>().enabled = false;
            }
        }
        if (fadeIn == true)
        {
            // Stops at 0.5 alpha and only then enables moving, so the slide begins after the fade.
            if (GetComponent<GUITexture>().color.a < 0.5f)
            {
                var sa = GetComponent<GUITexture>().color.a + Time.deltaTime * 0.5f;
                var color = GetComponent<GUITexture>().color;
                color.a = sa;
                GetComponent<GUITexture>().color = color;
            }
            else if (GetComponent<GUITexture>().color.a >= 0.5f)
            {
                var sa = 0.5f;
                var color = GetComponent<GUITexture>().color;
                color.a = sa;
                GetComponent<GUITexture>().color = color;
                moving = true;
                fadeIn = false;
            }
        }
        if (moving == true)
        {
            Movement();
        }
    }

    public virtual void LockedImage()
    {
        // Reads "Track11", not a key matching this class; 1 selects unlockedImage and anything
        // else selects lockedImage.
        if (PlayerPrefs.GetInt("Track11") == 1) GetComponent<GUITexture>().texture = unlockedImage;
        else GetComponent<GUITexture>().texture = lockedImage;
    }

    public virtual void TexturePosition()
    {
        // At 800x600: x = 800 - (109.375 + 160) = 530.625, y = 156.25, width 160, height 120.
        var x = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f);
        var pixelInset = GetComponent<GUITexture>().pixelInset;
        pixelInset.x = x;
        GetComponent<GUITexture>().pixelInset = pixelInset;
        var y = Screen.height / 100f * 26.041666f;
        var pixelInset2 = GetComponent<GUITexture>().pixelInset;
        pixelInset2.y = y;
        GetComponent<GUITexture>().pixelInset = pixelInset2;
        var width = Screen.width / 100f * 20f;
        var pixelInset3 = GetComponent<GUITexture>().pixelInset;
        pixelInset3.width = width;
        GetComponent<GUITexture>().pixelInset = pixelInset3;
        var height = Screen.height / 100f * 20f;
        var pixelInset4 = GetComponent<GUITexture>().pixelInset;
        pixelInset4.height = height;
        GetComponent<GUITexture>().pixelInset = pixelInset4;
    }

    public virtual void MoveBackTrackI12(Notification notification)
    {
        bool enabledState = true;
        // Target 0 starts a fade-out when alpha is above 0; positive starts a fade-in; negative is
        // only stored.
        targetX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(notification.data);
        if (targetX == 0)
        {
            if (GetComponent<GUITexture>().color.a > 0)
            {
                fadeOut = true;
                fadeIn = false;
            }
        }
        else if (targetX > 0)
        {
            // A disabled texture is enabled at alpha 0; an enabled one keeps its alpha and a
            // fade-out in progress is cancelled.
            if (GetComponent<GUITexture>().enabled == false)
            {
                GetComponent<GUITexture>().enabled = true;
                float x = 0;
                var color = GetComponent<GUITexture>().color;
                color.a = x;
                GetComponent<GUITexture>().color = color;
                fadeIn = true;
            }
            else if (GetComponent<GUITexture>().enabled == enabledState)
            {
                fadeIn = true;
                fadeOut = false;
            }
        }
    }
    public virtual void MoveAheadTrackI12(Notification notification)
    {
        bool enabledState = true;
        // Behaves like MoveBackTrackI12; direction is decided in Movement.
        targetX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(notification.data);
        if (targetX == 0)
        {
            if (GetComponent<GUITexture>().color.a > 0)
            {
                fadeOut = true;
                fadeIn = false;
            }
        }
        else if (targetX > 0)
        {
            if (GetComponent<GUITexture>().enabled == false)
            {
                GetComponent<GUITexture>().enabled = true;
                float x = 0;
                var color = GetComponent<GUITexture>().color;
                color.a = x;
                GetComponent<GUITexture>().color = color;
                fadeIn = true;
            }
            else if (GetComponent<GUITexture>().enabled == enabledState)
            {
                fadeIn = true;
                fadeOut = false;
            }
        }
    }

    public virtual void CountT(Notification notification)
    {
        // Stored until Movement next runs.
        count = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
    }

    public virtual void Movement()
    {
        // count above work slides left, count below slides right, equal ends the slide. With no
        // CountT yet, count 0 is below work 1, so the first slide goes right.
        if (count > work)
        {
            if (posF > targetX)
            {
                var x = GetComponent<GUITexture>().pixelInset.x - Time.deltaTime * 250;
                var pixelInset = GetComponent<GUITexture>().pixelInset;
                pixelInset.x = x;
                GetComponent<GUITexture>().pixelInset = pixelInset;
                posF = GetComponent<GUITexture>().pixelInset.x;
            }
            else if (posF <= targetX)
            {
                // Arrival snaps to targetX exactly and stores count in work, so a new CountT value
                // is needed before another slide moves anywhere.
                var x = targetX;
                var pixelInset = GetComponent<GUITexture>().pixelInset;
                pixelInset.x = x;
                GetComponent<GUITexture>().pixelInset = pixelInset;
                moving = false;
                posF = targetX;
                work = count;
            }
        }
        else if (count < work)
        {
            if (posF < targetX)
            {
                var x = GetComponent<GUITexture>().pixelInset.x + Time.deltaTime * 250;
                var pixelInset = GetComponent<GUITexture>().pixelInset;
                pixelInset.x = x;
                GetComponent<GUITexture>().pixelInset = pixelInset;
                posF = GetComponent<GUITexture>().pixelInset.x;
            }
            else if (posF >= targetX)
            {
                var x = targetX;
                var pixelInset = GetComponent<GUITexture>().pixelInset;
                pixelInset.x = x;
                GetComponent<GUITexture>().pixelInset = pixelInset;
                moving = false;
                posF = targetX;
                work = count;
            }
        }
        else if (count == work)
        {
            moving = false;
        }
    }
}
