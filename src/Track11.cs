/*
 * Shows one GUITexture that notifications fade in, slide horizontally, and fade out. It is laid
 * out from screen size and hidden at start. The MoveBack and MoveAhead handlers store a target x
 * and pick a fade, and CountT supplies a count. Update fades alpha up to 0.5 and then runs
 * Movement, which slides 250 pixels per second until the target is reached. On arrival it posts
 * "WorkingT" with the count it settled on. The texture is chosen from a PlayerPrefs flag polled
 * every second.
 */
using UnityEngine;

[System.Serializable]
public class Track11 : MonoBehaviour
{
    /// <summary>
    /// Where the slide ends; 0 is treated as a request to fade out instead.
    /// </summary>
    float targetX;
    bool fadeOut = false;
    bool fadeIn = false;
    bool moving = false;
    /// <summary>
    /// Mirror of the inset x, updated after every step and set to targetX on arrival.
    /// </summary>
    float posF;
    int count;
    /// <summary>
    /// Count at the last completed slide, starting at 1; comparing it with count gives left, right
    /// or no movement.
    /// </summary>
    int work;
    float speed;
    public Texture2D unlockedImage;
    public Texture2D lockedImage;
    public Texture2D image;

    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI11");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI11");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        work = 1;
        targetX = 0;
        // Read after TexturePosition, so the first slide measures from the computed layout
        // position.
        posF = GetComponent<GUITexture>().pixelInset.x;
        GetComponent<GUITexture>().enabled = false;
        LockedImage();
        // Polled after 1 second and then every second to pick up unlock changes.
        InvokeRepeating("LockedImage", 1, 1);
    }

    public virtual void Update()
    {
        if (fadeOut == true)
        {
            if (GetComponent<GUITexture>().color.a > 0)
            {
                // Decreases 0.5 alpha per second; the else branch clamps any negative value to 0
                // and disables the texture so it stops drawing.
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
            // Rises 0.5 per second up to 0.5; about one second from transparent, after which
            // moving is set and the fade ends.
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
        // Key "Track11" equal to 1 selects unlockedImage; otherwise, including when the key is
        // absent, the image field is shown.
        if (PlayerPrefs.GetInt("Track11") == 1) GetComponent<GUITexture>().texture = unlockedImage;
        else GetComponent<GUITexture>().texture = image;
    }

    public virtual void TexturePosition()
    {
        // For 1280x720: x = 1280 - (175 + 256) = 849, y ≈ 187.5, width 256, height 144. Each field
        // is written back separately because pixelInset returns a copy.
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

    public virtual void MoveBackTrackI11(Notification notification)
    {
        bool enabledState = true;
        // Zero fades out only if some alpha is left; positive fades in; a negative target changes
        // targetX but starts no fade or slide.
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
            // Enabling a hidden texture resets alpha to 0 first; when already shown, fade-in
            // restarts from the current alpha and a fade-out in progress is dropped.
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
    public virtual void MoveAheadTrackI11(Notification notification)
    {
        bool enabledState = true;
        // Identical to MoveBackTrackI11; which way the texture travels is settled in Movement.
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
        // Stored for Movement; it has no effect until the next fade-in finishes.
        count = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
    }

    public virtual void Movement()
    {
        // Example: work 1, count 2, posF 849, targetX 600 slides left about 1 second at 250 px/s;
        // count 0 against work 1 would slide right instead.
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
                // Snaps to targetX once posF reaches or passes it, then records count in work
                // before announcing it.
                var x = targetX;
                var pixelInset = GetComponent<GUITexture>().pixelInset;
                pixelInset.x = x;
                GetComponent<GUITexture>().pixelInset = pixelInset;
                moving = false;
                posF = targetX;
                work = count;
                // Listeners of "WorkingT" receive count only after the slide lands, never while it
                // is in progress.
                NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", count);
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
                // Same arrival notice for a rightward slide.
                NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", count);
            }
        }
        else if (count == work)
        {
            // No direction to travel when count equals work, so the slide ends without moving and
            // posts nothing.
            moving = false;
        }
    }
}
