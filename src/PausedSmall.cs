/*
 * Shows the pause label only on narrow screens, 480 pixels wide or less, and destroys its
 * GameObject on any wider screen. Like the other two pause classes, it needs PlayGame before
 * PauseSession can show "PAUSED..". ResumePauseSession clears the text, and FinishedLevel or Crash
 * destroys the object.
 */
using System;
using UnityEngine;
[System.SerializableAttribute()]
public class PausedSmall : MonoBehaviour {
    /// <summary>
    /// Set by PlayGame and cleared by FinishedLevel or Crash; it gates PauseSession.
    /// </summary>
    private bool canPauseSmall;
    public PausedSmall() {
    }
    public virtual void Start() {
        this.TexturePosition();
        this.guiText.material.color = Color.white;
        this.guiText.text = null;
        NotificationCenter.DefaultCenter().AddObserver(this, "PauseSession");
        NotificationCenter.DefaultCenter().AddObserver(this, "ResumePauseSession");
        NotificationCenter.DefaultCenter().AddObserver(this, "PlayGame");
        NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
        NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
        this.canPauseSmall = false;
        // Starts disabled until a PauseSession arrives after PlayGame.
        this.enabled = false;
    }
    public virtual void PlayGame() {
        this.canPauseSmall = true;
    }
    public virtual void PauseSession() {
        if (this.canPauseSmall) {
            this.enabled = true;
            this.guiText.text = "PAUSED..";
        }
    }
    public virtual void ResumePauseSession() {
        this.guiText.text = null;
        this.enabled = false;
    }
    public virtual void FinishedLevel() {
        this.canPauseSmall = false;
        this.guiText.text = null;
        this.enabled = false;
        // The GameObject is removed after the state and text are cleared, so this label cannot
        // show again in this scene.
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void Crash() {
        this.canPauseSmall = false;
        this.guiText.text = null;
        this.enabled = false;
        UnityEngine.Object.Destroy(this.gameObject);
    }
    /// <summary>
    /// Only widths up to 480 keep the label. Destroy takes effect later in the frame, so the
    /// offsets below are still set. For example, on 480x320: x = 4.8 * 4.8828125 = 23.4375 and y =
    /// 3.2 * 91.145836 ≈ 291.7.
    /// </summary>
    public virtual void TexturePosition() {
        if ((Screen.width <= 480)) {
            this.guiText.enabled = true;
        }
        else {
            this.guiText.enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
        ;
        float localPosX = ((Screen.width / 100f) * 4.8828125f);
        {
            // Copy, change and reassign, because pixelOffset returns a Vector2 struct by value.
            Vector2 _pixelOffset3 = this.guiText.pixelOffset;
            float _xpos3 = localPosX;
            float _pixelOffset4 = _xpos3;
            _pixelOffset3.x = _pixelOffset4;
            Vector2 _pixelOffset5 = _pixelOffset3;
            this.guiText.pixelOffset = _pixelOffset5;
        }
        ;
        float localPosY = ((Screen.height / 100f) * 91.145836f);
        {
            Vector2 _pixelOffset6 = this.guiText.pixelOffset;
            float _ypos6 = localPosY;
            float _pixelOffset7 = _ypos6;
            _pixelOffset6.y = _pixelOffset7;
            Vector2 _pixelOffset8 = _pixelOffset6;
            this.guiText.pixelOffset = _pixelOffset8;
        }
        ;
    }
}
