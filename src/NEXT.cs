/*
 * Shows a touch button on a GUITexture once a FinishedLevel notification arrives. When a tap on it
 * completes, it advances the saved track number and reloads the main scene. Start hides the
 * button, registers for FinishedLevel, adds its own AudioSource for the tap sound and sizes the
 * button from the screen. FinishedLevel toggles both visibility and the WinningByAd flag, and
 * Update reacts to touches only while that flag is set. A touch that ends on the button clears the
 * flag and starts Checkme, which reads the TrackSelected key in PlayerPrefs and either saves a new
 * value and loads MainEmptyScene or posts CanIDoit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// A GUITexture must be on the same GameObject because every method reads or writes
/// this.guiTexture.
/// </summary>
[System.SerializableAttribute()]
[RequireComponent(typeof(GUITexture))]
public class NEXT : MonoBehaviour {
    /// <summary>
    /// Gate for all touch handling in Update. It is set only when FinishedLevel shows the button,
    /// and cleared when FinishedLevel hides it or a tap ends on it, so each showing of the button
    /// starts Checkme at most once.
    /// </summary>
    private bool WinningByAd;
    private int inGameEnded;
    public Texture2D normalTexture;
    public Texture2D pressTexture;
    public AudioClip buttonSound;
    /// <summary>
    /// Copied to the AudioSource in Start; the constructor gives it 1, full volume.
    /// </summary>
    private float buttonSoundVolume;
    /// <summary>
    /// Created in Start instead of being assigned in the editor, so the button plays its clip
    /// without a separately configured AudioSource.
    /// </summary>
    private AudioSource soundEfx;
    /// <summary>
    /// Working copy of the TrackSelected preference, read and advanced inside Checkme.
    /// </summary>
    private int levelTrack;
    private float countdown_next_btn;
    /// <summary>
    /// Gives the private volume its default before Start copies it to the AudioSource.
    /// </summary>
    public NEXT() {
        this.buttonSoundVolume = 1f;
    }
    public virtual void Start() {
        // The button stays hidden until the first FinishedLevel toggles it on.
        this.guiTexture.enabled = false;
        this.guiTexture.texture = normalTexture;
        // Without this registration the button never becomes tappable, since FinishedLevel is the
        // only method that sets WinningByAd to true.
        NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
        // AddComponent returns a plain Component, hence the cast to AudioSource.
        this.soundEfx = ((AudioSource)(this.gameObject.AddComponent(typeof(AudioSource))));
        this.soundEfx.loop = false;
        this.soundEfx.playOnAwake = false;
        this.soundEfx.clip = this.buttonSound;
        this.soundEfx.volume = this.buttonSoundVolume;
        // Layout is computed once from the screen size at start; nothing else calls
        // TexturePosition.
        this.TexturePosition();
        this.countdown_next_btn = 0;
        this.WinningByAd = false;
    }
    public virtual void Update() {
        {
            // Every active touch is checked each frame. Each phase test also requires the touch to
            // be over the button and WinningByAd to be set, so touches elsewhere or before
            // FinishedLevel do nothing.
            int i = 0;
            int touchCount = Input.touchCount;
            for (; (i < touchCount); ++i) {
                Touch touch = Input.GetTouch(i);
                if ((((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position)) && this.WinningByAd)) {
                    // A touch that starts on the button posts DestroyiAds, shows the normal
                    // texture and plays the tap sound, but does not change the level by itself.
                    NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
                    this.guiTexture.texture = normalTexture;
                    this.soundEfx.Play();
                }
                // Dragging over the button swaps in the pressed texture; a stationary finger
                // leaves whatever texture is already showing.
                if ((((touch.phase == TouchPhase.Moved) && this.guiTexture.HitTest(touch.position)) && this.WinningByAd)) {
                    this.guiTexture.texture = pressTexture;
                }
                if ((((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position)) && this.WinningByAd)) {
                    // Only a release over the button counts as a tap. It restores the normal look,
                    // runs Checkme, and clears WinningByAd so later touches, even those later in
                    // this same loop, are ignored until FinishedLevel sets the flag again. A touch
                    // that ends off the button starts nothing.
                    this.inGameEnded++;
                    this.guiTexture.texture = normalTexture;
                    this.StartCoroutine(Checkme());
                    this.WinningByAd = false;
                }
            }
        }
    }
    /// <summary>
    /// Toggles rather than sets: the first FinishedLevel shows and arms the button, and a second
    /// one hides and disarms it. Visibility and WinningByAd always change together here.
    /// </summary>
    public virtual void FinishedLevel() {
        if (!this.guiTexture.enabled) {
            this.guiTexture.enabled = true;
            this.WinningByAd = true;
        }
        else {
            this.guiTexture.enabled = false;
            this.WinningByAd = false;
        }
    }
    /// <summary>
    /// Places and sizes the button as percentages of the screen. For example, on 1024x768: x =
    /// 10.24 * 55.507812 ≈ 568.4, y = 7.68 * 38.398438 ≈ 294.9, width = 10.24 * 20.507812 ≈ 210.0,
    /// height = 7.68 * 9.479167 ≈ 72.8 pixels.
    /// </summary>
    public virtual void TexturePosition() {
        // Dividing by 100f keeps the arithmetic in float, so the integer screen width is not
        // truncated before the percentage is applied.
        float localPosX = ((Screen.width / 100f) * 55.507812f);
        {
            // Rect is a struct and pixelInset returns a copy. Each block therefore edits a local
            // copy and writes it back, because assigning a field on the property directly would
            // not compile.
            Rect _pixelInset15 = this.guiTexture.pixelInset;
            float _xpos15 = localPosX;
            float _pixelInset16 = _xpos15;
            _pixelInset15.x = _pixelInset16;
            Rect _pixelInset17 = _pixelInset15;
            this.guiTexture.pixelInset = _pixelInset17;
        }
        ;
        float localPosY = ((Screen.height / 100f) * 38.398438f);
        {
            Rect _pixelInset18 = this.guiTexture.pixelInset;
            float _ypos18 = localPosY;
            float _pixelInset19 = _ypos18;
            _pixelInset18.y = _pixelInset19;
            Rect _pixelInset20 = _pixelInset18;
            this.guiTexture.pixelInset = _pixelInset20;
        }
        ;
        float localSizeX = ((Screen.width / 100f) * 20.507812f);
        {
            Rect _pixelInset21 = this.guiTexture.pixelInset;
            float _xsize21 = localSizeX;
            float _pixelInset22 = _xsize21;
            _pixelInset21.width = _pixelInset22;
            Rect _pixelInset23 = _pixelInset21;
            this.guiTexture.pixelInset = _pixelInset23;
        }
        ;
        float localSizeY = ((Screen.height / 100f) * 9.479167f);
        {
            Rect _pixelInset24 = this.guiTexture.pixelInset;
            float _ysize24 = localSizeY;
            float _pixelInset25 = _ysize24;
            _pixelInset24.height = _pixelInset25;
            Rect _pixelInset26 = _pixelInset24;
            this.guiTexture.pixelInset = _pixelInset26;
        }
        ;
    }
    /// <summary>
    /// Advances the saved track by one and reloads MainEmptyScene when that track may be played.
    /// Tracks 1 to 10 always advance. For tracks 11 to 30, the matching TrackN key decides: if it
    /// is missing, CanIDoit is posted; if it is 1, the value is saved and the scene loads; any
    /// other value does nothing. Above 30 nothing happens. TrackSelected is written only on the
    /// paths that load the scene.
    /// </summary>
    public virtual IEnumerator Checkme() {
        // GetInt returns 0 when the key is absent, so a first run gives track 1 after the
        // increment.
        levelTrack = PlayerPrefs.GetInt("TrackSelected");
        levelTrack++;
        // For example, a stored 4 becomes 5, which is saved and then loaded. Save writes the new
        // value out before the scene is replaced.
        if ((levelTrack <= 10)) {
            PlayerPrefs.SetInt("TrackSelected", levelTrack);
            PlayerPrefs.Save();
            // Waits 0.2 seconds before switching scenes; the new value is already saved at this
            // point.
            yield return new WaitForSeconds(0.2f);
            UnityEngine.Application.LoadLevel("MainEmptyScene");
        }
        // The same pattern repeats for each track from 11 to 30, each with its own TrackN key. For
        // example, reading 10 gives 11. If Track11 is 1, the scene reloads at 11. If Track11 is
        // absent, CanIDoit is posted and TrackSelected stays at 10. If Track11 holds any other
        // value, nothing happens, and because WinningByAd is already false the button stays inert
        // until another FinishedLevel arrives.
        if ((levelTrack == 11)) {
            if (PlayerPrefs.HasKey("Track11")) {
                if ((PlayerPrefs.GetInt("Track11") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                // Posted only when the key is absent; a key that exists with a value other than 1
                // takes neither branch.
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 12)) {
            if (PlayerPrefs.HasKey("Track12")) {
                if ((PlayerPrefs.GetInt("Track12") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 13)) {
            if (PlayerPrefs.HasKey("Track13")) {
                if ((PlayerPrefs.GetInt("Track13") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 14)) {
            if (PlayerPrefs.HasKey("Track14")) {
                if ((PlayerPrefs.GetInt("Track14") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 15)) {
            if (PlayerPrefs.HasKey("Track15")) {
                if ((PlayerPrefs.GetInt("Track15") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 16)) {
            if (PlayerPrefs.HasKey("Track16")) {
                if ((PlayerPrefs.GetInt("Track16") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 17)) {
            if (PlayerPrefs.HasKey("Track17")) {
                if ((PlayerPrefs.GetInt("Track17") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 18)) {
            if (PlayerPrefs.HasKey("Track18")) {
                if ((PlayerPrefs.GetInt("Track18") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 19)) {
            if (PlayerPrefs.HasKey("Track19")) {
                if ((PlayerPrefs.GetInt("Track19") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 20)) {
            if (PlayerPrefs.HasKey("Track20")) {
                if ((PlayerPrefs.GetInt("Track20") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 21)) {
            if (PlayerPrefs.HasKey("Track21")) {
                if ((PlayerPrefs.GetInt("Track21") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 22)) {
            if (PlayerPrefs.HasKey("Track22")) {
                if ((PlayerPrefs.GetInt("Track22") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 23)) {
            if (PlayerPrefs.HasKey("Track23")) {
                if ((PlayerPrefs.GetInt("Track23") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 24)) {
            if (PlayerPrefs.HasKey("Track24")) {
                if ((PlayerPrefs.GetInt("Track24") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 25)) {
            if (PlayerPrefs.HasKey("Track25")) {
                if ((PlayerPrefs.GetInt("Track25") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 26)) {
            if (PlayerPrefs.HasKey("Track26")) {
                if ((PlayerPrefs.GetInt("Track26") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 27)) {
            if (PlayerPrefs.HasKey("Track27")) {
                if ((PlayerPrefs.GetInt("Track27") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 28)) {
            if (PlayerPrefs.HasKey("Track28")) {
                if ((PlayerPrefs.GetInt("Track28") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 29)) {
            if (PlayerPrefs.HasKey("Track29")) {
                if ((PlayerPrefs.GetInt("Track29") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        if ((levelTrack == 30)) {
            if (PlayerPrefs.HasKey("Track30")) {
                if ((PlayerPrefs.GetInt("Track30") == 1)) {
                    PlayerPrefs.SetInt("TrackSelected", levelTrack);
                    PlayerPrefs.Save();
                    yield return new WaitForSeconds(0.2f);
                    UnityEngine.Application.LoadLevel("MainEmptyScene");
                }
            }
            else {
                NotificationCenter.DefaultCenter().PostNotification(this, "CanIDoit");
            }
        }
        // Reached after every branch, including tracks above 30, which match no test.
        yield break;
    }
}
