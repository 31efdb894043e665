/*
 * Runs the right-hand track texture, which mirrors the left one's inset and adds a locked or
 * unlocked image chosen from saved player preferences. It fades and slides like the other tracks.
 * When a slide reaches its target, it posts WorkingT carrying the reached index.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class Track03 : MonoBehaviour {
    private float targetX;
    private bool fadingOut;
    private bool fadingIn;
    private bool moving;
    private float currentX;
    private int targetIndex;
    private int currentIndex;
    /// <summary>
    /// Shown when the saved Track2 value is 1; lockedTexture is used otherwise.
    /// </summary>
    public Texture2D unlockedTexture;
    public Texture2D lockedTexture;

    public void Start() {
        guiTexture.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI3");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI3");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        guiTexture.enabled = true;
        currentIndex = 1;
        targetX = 0;
        currentX = guiTexture.pixelInset.x;
        // Called once directly because InvokeRepeating waits a second before its first call.
        // Repeating every second picks up a Track2 value saved later.
        LockedImage();
        InvokeRepeating("LockedImage", 1f, 1f);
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
                // Reaching 0.5 alpha here is what starts the slide, so a texture never faded in
                // never moves.
                moving = true;
                fadingIn = false;
            }
        }
        if (moving) Movement();
    }

    public void LockedImage() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unsaved Track2 shows the locked
        // image.
        if (PlayerPrefs.GetInt("Track2") == 1) guiTexture.texture = unlockedTexture; else guiTexture.texture = lockedTexture;
    }

    public void TexturePosition() {
        Rect inset = guiTexture.pixelInset;
        // Mirrors Track01's slot from the right edge: at 1024 wide, 1024 - (140 + 204.8) = 679.2.
        inset.x = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f);
        inset.y = Screen.height / 100f * 26.041666f;
        inset.width = Screen.width / 100f * 20f;
        inset.height = Screen.height / 100f * 20f;
        guiTexture.pixelInset = inset;
    }

    public void MoveBackTrackI3(Notification notification) {
        targetX = RuntimeServices.UnboxSingle(notification.data);
        // Only an exact 0 hides; a positive value, however small, is treated as a position to fade
        // in and slide to.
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

    public void MoveAheadTrackI3(Notification notification) {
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
            // Leftward slide for a higher index. currentX is refreshed from the inset after each
            // step, so the arrival test uses the applied position.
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
                // Posted only on arrival, not when the indexes already matched, with the index
                // just reached as data.
                NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", targetIndex);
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
                // Same post for the rightward arrival, so listeners hear of a finished slide in
                // either direction.
                NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", targetIndex);
            }
        } else {
            // Equal indexes stop at once: a fade-in with an unchanged count leaves the texture
            // where it is and posts nothing.
            moving = false;
        }
    }
}
