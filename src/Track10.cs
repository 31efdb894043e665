/*
 * Drives one GUITexture that fades in, slides along x to a target, and fades out, all in response
 * to notifications. Start registers three messages, lays the inset out from the screen size and
 * hides the texture. The MoveBack and MoveAhead handlers store a target x and start a fade, and
 * CountT stores an integer count. Update raises alpha to 0.5 and then hands control to Movement,
 * which slides at 250 pixels per second in a direction set by comparing count with work. The
 * texture shown follows a PlayerPrefs flag that is rechecked about once a second.
 */
using UnityEngine;

[System.Serializable]
public class Track10 : MonoBehaviour
{
    public Texture2D unlockedImage;
    public Texture2D lockedImage;
    /// <summary>
    /// Target inset x for the slide; a value of 0 means fade out rather than move.
    /// </summary>
    float targetX;
    bool fadeOut = false;
    bool fadeIn = false;
    bool moving = false;
    /// <summary>
    /// Last x written to the inset, so Movement can compare against targetX without reading the
    /// inset again.
    /// </summary>
    float posF;
    /// <summary>
    /// count is the latest value from CountT; work is the count recorded at the last finished
    /// slide, starting at 1, and their difference picks the slide direction.
    /// </summary>
    int count;
    int work;
    float speed;

    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI10");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI10");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        // TexturePosition has to run before posF is read below, so the starting x is the computed
        // layout x rather than the inset set in the scene.
        TexturePosition();
        work = 1;
        targetX = 0;
        posF = GetComponent<GUITexture>().pixelInset.x;
        // Stays hidden until a positive target arrives; alpha is not reset here, which is why the
        // handlers set it to 0 when they enable the texture.
        GetComponent<GUITexture>().enabled = false;
        LockedImage();
        // First call after 1 second, then every 1.1 seconds, so the texture follows a PlayerPrefs
        // change made elsewhere.
        InvokeRepeating("LockedImage", 1, 1.1f);
    }

    public virtual void Update()
    {
        if (fadeOut == true)
        {
            // Alpha falls 0.5 per second, so fading out from the 0.5 ceiling takes about one
            // second; the last step can drop below 0, and the else branch clamps it to 0 and
            // disables the texture.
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
            // Fade-in stops at 0.5, not 1, and only reaching that ceiling sets moving, so sliding
            // never starts mid-fade.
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
        // Reads the "Track9" key; any value but 1, including an absent key (GetInt gives 0),
        // selects lockedImage.
        if (PlayerPrefs.GetInt("Track9") == 1) GetComponent<GUITexture>().texture = unlockedImage;
        else GetComponent<GUITexture>().texture = lockedImage;
    }

    public virtual void TexturePosition()
    {
        // Example at 1024x768: x = 1024 - (140 + 204.8) = 679.2, y ≈ 200, width 204.8, height
        // 153.6. pixelInset is a struct copy, so each field needs read, change, write back.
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

    public virtual void MoveBackTrackI10(Notification notification)
    {
        bool enabledState = true;
        // A zero target fades out if any alpha is left, a positive target fades in, and a negative
        // value is stored but starts nothing.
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
            // A hidden texture is enabled with alpha forced to 0 so the fade starts transparent; a
            // visible one resumes from its current alpha and any fade-out is cancelled.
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
    /// <summary>
    /// Same handling as MoveBackTrackI10; the slide direction is decided later in Movement from
    /// count and work, not by which message arrived.
    /// </summary>
    public virtual void MoveAheadTrackI10(Notification notification)
    {
        bool enabledState = true;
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
        // Only stored; it matters the next time Movement runs after a fade-in.
        count = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
    }

    public virtual void Movement()
    {
        // count above work slides left, below slides right, equal stops in place. Before any
        // CountT, count is 0, so the first slide goes right. At 60 fps each frame moves about 4.17
        // pixels, so 679.2 down to 400 takes about 67 frames.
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
                // On the frame after x passes targetX the inset snaps to it exactly, so any
                // overshoot shows for one frame at most; work then takes count's value so a later
                // CountT sets a new direction.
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
