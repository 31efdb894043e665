/*
 * Shows a GUI texture in the left slot and, on notifications, fades it between hidden and
 * half-opaque and slides it horizontally to a received pixel x. The handlers only store the target
 * x and index and set fade flags. Update runs the fades each frame, and a finished fade-in starts
 * Movement, which picks its direction from the index comparison and snaps to the target on
 * arrival.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class Track01 : MonoBehaviour {
    private float targetX;
    private bool fadingOut;
    private bool fadingIn;
    private bool moving;
    private float currentX;
    /// <summary>
    /// Set by CountT and compared with currentIndex, which starts at 1, to pick the slide
    /// direction.
    /// </summary>
    private int targetIndex;
    private int currentIndex;

    public void Start() {
        guiTexture.enabled = true;
        // CountT is also registered by the other track textures, so one posted count updates all
        // of them.
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI1");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI1");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        guiTexture.enabled = true;
        currentIndex = 1;
        targetX = 0;
        currentX = guiTexture.pixelInset.x;
    }

    public void Update() {
        if (fadingOut) {
            if (guiTexture.color.a > 0) {
                Color color = guiTexture.color;
                // Alpha falls 0.5 per second, so fading from 0.5 to 0 takes about one second at
                // any frame rate.
                color.a -= Time.deltaTime * 0.5f;
                guiTexture.color = color;
            } else {
                fadingOut = false;
                Color color = guiTexture.color;
                color.a = 0;
                guiTexture.color = color;
                guiTexture.enabled = false;
            }
        }
        if (fadingIn) {
            if (guiTexture.color.a < 0.5f) {
                Color color = guiTexture.color;
                color.a += Time.deltaTime * 0.5f;
                guiTexture.color = color;
            } else {
                Color color = guiTexture.color;
                color.a = 0.5f;
                guiTexture.color = color;
                // Only a completed fade-in sets moving, so every slide starts at alpha 0.5.
                moving = true;
                fadingIn = false;
            }
        }
        if (moving) Movement();
    }

    public void TexturePosition() {
        Rect inset = guiTexture.pixelInset;
        // At 1024 by 768 this gives x = 140, y ≈ 200 and a 204.8 by 153.6 inset.
        inset.x = Screen.width / 100f * 13.671875f;
        inset.y = Screen.height / 100f * 26.041666f;
        inset.width = Screen.width / 100f * 20f;
        inset.height = Screen.height / 100f * 20f;
        guiTexture.pixelInset = inset;
    }

    public void MoveBackTrackI1(Notification notification) {
        targetX = RuntimeServices.UnboxSingle(notification.data);
        // Zero means hide: the fade-in stops, and a fade-out runs only if alpha is above 0. A
        // negative target changes no flag but is still kept in targetX.
        if (targetX == 0) {
            fadingIn = false;
            if (guiTexture.color.a > 0) fadingOut = true;
        } else if (targetX > 0) {
            if (!guiTexture.enabled) {
                guiTexture.enabled = true;
                Color color = guiTexture.color;
                color.a = 0;
                guiTexture.color = color;
            }
            fadingOut = false;
            fadingIn = true;
        }
    }

    public void MoveAheadTrackI1(Notification notification) {
        targetX = RuntimeServices.UnboxSingle(notification.data);
        if (targetX == 0) {
            fadingIn = false;
            if (guiTexture.color.a > 0) fadingOut = true;
        } else if (targetX > 0) {
            if (!guiTexture.enabled) {
                guiTexture.enabled = true;
                Color color = guiTexture.color;
                color.a = 0;
                guiTexture.color = color;
            }
            fadingOut = false;
            fadingIn = true;
        }
    }

    public void CountT(Notification notification) => targetIndex = RuntimeServices.UnboxInt32(notification.data);

    public void Movement() {
        if (targetIndex > currentIndex) {
            if (currentX > targetX) {
                Rect inset = guiTexture.pixelInset;
                // 250 pixels per second is about 4.2 pixels per frame at 60 fps, and the slide
                // ends once x reaches or passes the target.
                inset.x -= Time.deltaTime * 250;
                guiTexture.pixelInset = inset;
                currentX = guiTexture.pixelInset.x;
            } else {
                Rect inset = guiTexture.pixelInset;
                inset.x = targetX;
                guiTexture.pixelInset = inset;
                moving = false;
                currentX = targetX;
                // Snapping removes the overshoot of the last step, and matching the indexes means
                // a later fade-in with the same count stops at once.
                currentIndex = targetIndex;
            }
        } else if (targetIndex < currentIndex) {
            if (currentX < targetX) {
                Rect inset = guiTexture.pixelInset;
                inset.x += Time.deltaTime * 250;
                guiTexture.pixelInset = inset;
                currentX = guiTexture.pixelInset.x;
            } else {
                Rect inset = guiTexture.pixelInset;
                inset.x = targetX;
                guiTexture.pixelInset = inset;
                moving = false;
                currentX = targetX;
                currentIndex = targetIndex;
            }
        } else {
            moving = false;
        }
    }
}
