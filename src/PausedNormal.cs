/*
 * Shows the same pause label as PausedBig, but keeps it only at a width of 1136 or at widths from
 * 481 to 1024, and destroys its GameObject otherwise. PlayGame arms it, PauseSession shows
 * "PAUSED..", ResumePauseSession clears it, and FinishedLevel or Crash destroys it. The label
 * position uses the same percentages in all three pause classes, so only the width test decides
 * which one survives.
 */
using System;
using UnityEngine;
[System.SerializableAttribute()]
public class PausedNormal : MonoBehaviour {
    /// <summary>
    /// Stays false until PlayGame arrives, so PauseSession before play shows nothing.
    /// </summary>
    private bool canPNormal;
    public PausedNormal() {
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
        this.canPNormal = false;
        // Starts disabled; only PauseSession turns the component on.
        this.enabled = false;
    }
    public virtual void PlayGame() {
        this.canPNormal = true;
    }
    public virtual void PauseSession() {
        if (this.canPNormal) {
            this.enabled = true;
            this.guiText.text = "PAUSED..";
        }
    }
    public virtual void ResumePauseSession() {
        this.guiText.text = null;
        this.enabled = false;
    }
    public virtual void FinishedLevel() {
        this.canPNormal = false;
        this.guiText.text = null;
        this.enabled = false;
        // FinishedLevel and Crash both end by removing the label's GameObject for the rest of the
        // scene.
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void Crash() {
        this.canPNormal = false;
        this.guiText.text = null;
        this.enabled = false;
        UnityEngine.Object.Destroy(this.gameObject);
    }
    /// <summary>
    /// A width of 480 or less is left to PausedSmall, and widths above 1024 other than 1136 are
    /// left to PausedBig. For example, on 1024x768 the label sits at x = 10.24 * 4.8828125 = 50 and
    /// y = 7.68 * 91.145836 ≈ 700.
    /// </summary>
    public virtual void TexturePosition() {
        if ((Screen.width == 1136)) {
            this.guiText.enabled = true;
        }
        else if (((Screen.width > 480) 
                    && (Screen.width <= 1024))) {
            this.guiText.enabled = true;
        }
        else {
            this.guiText.enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
        ;
        float localPosX = ((Screen.width / 100f) * 4.8828125f);
        {
            // The pixelOffset struct is copied, edited and assigned back, because it cannot be
            // changed in place.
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
