/*
 * Runs the centre track texture with the same fade-and-slide cycle as its neighbours, listening
 * for its own back and ahead notifications plus the shared CountT. A back or ahead notification
 * supplies a pixel x: zero fades the texture out, and a positive value fades it in. Update then
 * hands over to Movement, which slides toward that x at a fixed speed.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class Track02 : MonoBehaviour {
    private float targetX;
    private bool fadingOut;
    private bool fadingIn;
    private bool moving;
    private float currentX;
    /// <summary>
    /// Movement does not compare positions to choose a direction: a larger index than currentIndex
    /// always slides left, and a smaller one always slides right.
    /// </summary>
    private int targetIndex;
    private int currentIndex;

    public void Start() {
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI2");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI2");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        guiTexture.enabled = true;
        // Matches the index the other tracks start with, so no slide happens until a different
        // count arrives.
        currentIndex = 1;
        targetX = 0;
        // Read after TexturePosition so it holds the computed start x.
        currentX = guiTexture.pixelInset.x;
    }

    public void Update() {
        if (fadingOut) {
            if (guiTexture.color.a > 0) {
                Color color = guiTexture.color;
                color.a -= Time.deltaTime * 0.5f;
                guiTexture.color = color;
            } else {
                fadingOut = false;
                Color color = guiTexture.color;
                color.a = 0;
                guiTexture.color = color;
                // Fading out does not clear moving, so a slide already under way keeps running
                // while the texture fades.
                guiTexture.enabled = false;
            }
        }
        if (fadingIn) {
            // Fade-in continues from the current alpha, so a texture interrupted mid fade-out
            // climbs back without first reaching 0.
            if (guiTexture.color.a < 0.5f) {
                Color color = guiTexture.color;
                color.a += Time.deltaTime * 0.5f;
                guiTexture.color = color;
            } else {
                Color color = guiTexture.color;
                color.a = 0.5f;
                guiTexture.color = color;
                moving = true;
                fadingIn = false;
            }
        }
        if (moving) Movement();
    }

    public void TexturePosition() {
        Rect inset = guiTexture.pixelInset;
        // Centred: half the screen width minus half the 20 percent inset width, e.g. 512 - 102.4 =
        // 409.6 at 1024 pixels wide.
        inset.x = Screen.width / 2f - Screen.width / 100f * 20f / 2;
        inset.y = Screen.height / 100f * 26.041666f;
        inset.width = Screen.width / 100f * 20f;
        inset.height = Screen.height / 100f * 20f;
        guiTexture.pixelInset = inset;
    }

    public void MoveBackTrackI2(Notification notification) {
        targetX = RuntimeServices.UnboxSingle(notification.data);
        if (targetX == 0) {
            fadingIn = false;
            if (guiTexture.color.a > 0) fadingOut = true;
        } else if (targetX > 0) {
            // A finished fade-out leaves the texture disabled, and re-enabling it with alpha
            // zeroed makes the fade-in start from invisible.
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

    public void MoveAheadTrackI2(Notification notification) {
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

    /// <summary>
    /// Only stores the count; Movement reads it on its next call.
    /// </summary>
    public void CountT(Notification notification) => targetIndex = RuntimeServices.UnboxInt32(notification.data);

    public void Movement() {
        if (targetIndex > currentIndex) {
            if (currentX > targetX) {
                Rect inset = guiTexture.pixelInset;
                inset.x -= Time.deltaTime * 250;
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
        } else if (targetIndex < currentIndex) {
            // Mirror of the leftward case: rightward steps at the same speed until x reaches or
            // passes the target, then a snap.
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
