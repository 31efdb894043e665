/*
 * Shows a white "PAUSED.." label on wide screens while the game is paused, and removes itself at
 * other widths or when the level finishes or crashes. Start registers five notifications and
 * leaves the label empty. PlayGame arms pausing, PauseSession fills the text only once armed, and
 * ResumePauseSession clears it again.
 */
using System;
using UnityEngine;
[System.SerializableAttribute()]
public class PausedBig : MonoBehaviour {
    /// <summary>
    /// Set only by PlayGame. Until then PauseSession shows nothing, so pauses before play starts
    /// are ignored.
    /// </summary>
    private bool canPauseIt;
    public PausedBig() {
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
        this.canPauseIt = false;
        // The component starts disabled; PauseSession enables it and ResumePauseSession disables
        // it again.
        this.enabled = false;
    }
    public virtual void PlayGame() {
        this.canPauseIt = true;
    }
    public virtual void PauseSession() {
        if (this.canPauseIt) {
            this.enabled = true;
            this.guiText.text = "PAUSED..";
        }
    }
    public virtual void ResumePauseSession() {
        this.guiText.text = null;
        this.enabled = false;
    }
    public virtual void FinishedLevel() {
        this.canPauseIt = false;
        this.guiText.text = null;
        this.enabled = false;
        // FinishedLevel and Crash both clear the flag and the text, then destroy the whole
        // GameObject, label included.
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void Crash() {
        this.canPauseIt = false;
        this.guiText.text = null;
        this.enabled = false;
        UnityEngine.Object.Destroy(this.gameObject);
    }
    /// <summary>
    /// The label is kept only at widths above 1024 other than 1136, which PausedNormal keeps
    /// instead. Destroy takes effect later in the frame, so the positioning below still runs. For
    /// example, on 2048x1536: x = 20.48 * 4.8828125 = 100 and y = 15.36 * 91.145836 ≈ 1400.
    /// </summary>
    public virtual void TexturePosition() {
        if ((Screen.width == 1136)) {
            this.guiText.enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else if ((Screen.width > 1024)) {
            this.guiText.enabled = true;
        }
        else {
            this.guiText.enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
        ;
        float localPosX = ((Screen.width / 100f) * 4.8828125f);
        {
            // Vector2 is a struct, so pixelOffset is copied, changed and written back.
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
