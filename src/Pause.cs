/*
 * Toggles the game between running and paused when a finger lifts off this GUITexture button,
 * swapping its image and posting pause or resume notifications. Taps count only after PlayGame or
 * PauseNormal sets isEnabled, and Crash or FinishedLevel clear it. No field holds the paused
 * state: Time.timeScale being exactly 1 means running, so invisible, which forces the scale to 1,
 * also resumes the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

[Serializable]
[RequireComponent (typeof(GUITexture))]
public class Pause : MonoBehaviour
{
    
    private int ml = 0;
    public AudioClip clic;
    private float volume;

    private AudioSource audioClip;

    public Texture2D pauseTexture;
    public Texture2D resumeTexture;
    
    private bool isEnabled;

    
    public Pause ()
    {
        volume = 1.0f;
    }

    public virtual void Start ()
    {
        guiTexture.texture = pauseTexture;
        NotificationCenter.DefaultCenter ().AddObserver (this, "invisible");
        NotificationCenter.DefaultCenter ().AddObserver (this, "PlayGame");
        NotificationCenter.DefaultCenter ().AddObserver (this, "Crash");
        NotificationCenter.DefaultCenter ().AddObserver (this, "FinishedLevel");
        NotificationCenter.DefaultCenter ().AddObserver (this, "PauseNormal");

        audioClip = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;
        audioClip.loop = false;
        audioClip.playOnAwake = false;
        audioClip.clip = clic;
        audioClip.volume = volume;

        TexturePosition ();
        PlayerPrefs.SetInt ("crash", 1);
        isEnabled = false;

        NotificationCenter.DefaultCenter ().PostNotification (this, "DestroyiAds");
        unloadAssets ();


    }

    public virtual void Update ()
    {

    
        for (int i=0; i<Input.touchCount; i++) {
            var touch = Input.GetTouch (i);
            // Ended rather than Began, so the toggle fires when the finger lifts; each finger that
            // lifts on the button in the same frame toggles once more.
            if ((touch.phase == TouchPhase.Ended) && guiTexture.HitTest (touch.position) && isEnabled) {
                ml++;
                audioClip.Play ();
                // Exact comparison: any scale other than 1, including the 0.0005 set below, counts
                // as paused and takes the resume branch.
                if (Time.timeScale == 1) {
                    PlayerPrefs.SetInt ("Revmob", 44);
                    NotificationCenter.DefaultCenter ().PostNotification (this, "EnableiAds");
                    NotificationCenter.DefaultCenter ().PostNotification (this, "PauseSession");

                    NotificationCenter.DefaultCenter ().PostNotification (this, "PauseAudio");
                    NotificationCenter.DefaultCenter ().PostNotification (this, "Refresh");
                    // A tiny positive scale rather than 0: scaled motion slows by a factor of
                    // 2000. Update runs every frame regardless of timeScale, so touches are still
                    // polled.
                    Time.timeScale = 0.0005f;
                } else {
                    NotificationCenter.DefaultCenter ().PostNotification (this, "HideiAds");
                    NotificationCenter.DefaultCenter ().PostNotification (this, "ResumePauseSession");

                    NotificationCenter.DefaultCenter ().PostNotification (this, "ResumeAudio");
                    NotificationCenter.DefaultCenter ().PostNotification (this, "invisible");
                    PlayerPrefs.SetInt ("Revmob", 1);
                    Time.timeScale = 1;
                }
             
                ChangeTexture ();
            }
        }
    
    }

    
    public virtual void unloadAssets ()
    {
    }

    
    public virtual void invisible ()
    {
        Time.timeScale = 1;
        ml++;
        ChangeTexture ();
    }

    
    public virtual void ChangeTexture ()
    {
        if (Time.timeScale == 1)
            guiTexture.texture = pauseTexture;
        else
            guiTexture.texture = resumeTexture;
    }

    public virtual void TexturePosition ()
    {
        float separaciontop = 0;

        // Centres a button that is 7.1% of the screen wide: at 1024 px the width is 72.7 and x is
        // (1024 - 72.7) / 2 = 475.6.
        separaciontop = ((Screen.width - (Screen.width / 100f) * 7.1f) / 2);
        
        // pixelInset is a Rect value, so each edit copies it, changes one field and assigns it
        // back; editing the copy alone would not move the texture.
        var dummy = guiTexture.pixelInset;
        dummy.x = separaciontop;
        guiTexture.pixelInset = dummy;


        // Bottom edge at 87.3% of the height; at 768 px that is 670.5, and with the 11.5% height
        // below, the top reaches 98.8%.
        separaciontop = Screen.height - (Screen.height / 100f) * 10.7f - (Screen.height / 100f) * 2;
        var dummy1 = guiTexture.pixelInset;
        dummy1.y = separaciontop;
        guiTexture.pixelInset = dummy1;

        separaciontop = Screen.width / 100f * 7.1f;
        var dummy3 = guiTexture.pixelInset;
        dummy3.width = separaciontop;
        guiTexture.pixelInset = dummy3;

        separaciontop = Screen.height / 100f * 11.5f;
        var dummy5 = guiTexture.pixelInset;
        dummy5.height = separaciontop;
        guiTexture.pixelInset = dummy5;


    }

    public virtual void PlayGame ()
    {
        isEnabled = true;
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so if the game is paused at the 0.0005 scale the three
    /// seconds stretch to 6000 real seconds before Revmob is set.
    /// </summary>
    public virtual IEnumerator Crash ()
    {
        isEnabled = false;
        PlayerPrefs.SetInt ("crash", 8);
        yield return new WaitForSeconds (3);
        PlayerPrefs.SetInt ("Revmob", 44);
        yield break;
    }

    
    public virtual void FinishedLevel ()
    {
        isEnabled = false;
        PlayerPrefs.SetInt ("crash", 4);
    }

    
    public virtual void PauseNormal ()
    {
        isEnabled = true;
        ml++;
        ChangeTexture ();
    }
    
    public virtual void Main ()
    {
    }
}
