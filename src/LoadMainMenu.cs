/*
 * Acts as a touch button that starts hidden and loads the LevelMenu scene. Start hides it,
 * subscribes to Refresh and invisible, adds an AudioSource for the click and sizes the texture
 * from the screen. Refresh toggles visibility and isActive together, and invisible turns both off.
 * Touches are ignored unless isActive is set.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent (typeof(GUITexture))]
public class LoadMainMenu : MonoBehaviour
{
    /// <summary>
    /// Gates all touch handling, and only Refresh sets it true, so the button does nothing until
    /// the first Refresh.
    /// </summary>
    private bool isActive;
    private int tapCount;

    public Texture2D normalTexture;
    public Texture2D pressedTexture;
    public AudioClip clickSound;
    private float volume = 1f;

    private AudioSource mb;

    public void Start()
    {
        ((Component)this).guiTexture.enabled = false;
        ((Component)this).guiTexture.texture = (Texture)(object)normalTexture;

        NotificationCenter.DefaultCenter().AddObserver((object)this, "Refresh");
        NotificationCenter.DefaultCenter().AddObserver((object)this, "invisible");

        // Created at runtime and set to neither loop nor play on awake, so it sounds only when a
        // press calls Play.
        this.mb = (AudioSource)((Component)this).gameObject.AddComponent(typeof(AudioSource));
        this.mb.loop = false;
        this.mb.playOnAwake = false;
        this.mb.clip = clickSound;
        this.mb.volume = volume;

        TexturePosition();
    }

    public void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            bool began = touch.phase == TouchPhase.Began && ((GUIElement)((Component)this).guiTexture).HitTest((Vector3)touch.position) && this.isActive;
            bool held = touch.phase == TouchPhase.Stationary && ((GUIElement)((Component)this).guiTexture).HitTest((Vector3)touch.position) && this.isActive;
            bool ended = touch.phase == TouchPhase.Ended && ((GUIElement)((Component)this).guiTexture).HitTest((Vector3)touch.position) && this.isActive;

            if (began)
            {
                ((Component)this).guiTexture.texture = (Texture)(object)normalTexture;
                // Stores 8 under RevmobMainLevel on both press and release.
                PlayerPrefs.SetInt("RevmobMainLevel", 8);
                this.mb.Play();
            }
            // Switches to the pressed look on each frame the touch stays still.
            if (held)
                ((Component)this).guiTexture.texture = (Texture)(object)pressedTexture;
            if (ended)
            {
                this.tapCount++;
                PlayerPrefs.SetInt("RevmobMainLevel", 8);
                // Posting invisible first hides this button, and any other invisible observer,
                // before the scene load is requested.
                NotificationCenter.DefaultCenter().PostNotification((object)this, "invisible");
                Application.LoadLevel("LevelMenu");
                ((Component)this).guiTexture.texture = (Texture)(object)normalTexture;
            }
        }
    }

    public void Refresh()
    {
        // The enabled state decides which way the toggle goes, and isActive is set to match it.
        if (!((Component)this).guiTexture.enabled)
        {
            ((Component)this).guiTexture.enabled = true;
            this.isActive = true;
        }
        else
        {
            ((Component)this).guiTexture.enabled = false;
            this.isActive = false;
        }
    }

    public void invisible()
    {
        ((Component)this).guiTexture.enabled = false;
        this.isActive = false;
    }

    public void TexturePosition()
    {
        // Screen.width / 100 is integer division, so the width is cut to whole hundreds first: at
        // 1136 wide, x = 11 * 3.907 ≈ 42.98.
        float x = Screen.width / 100 * 3.907f;
        Rect pixelInset = ((Component)this).guiTexture.pixelInset;
        pixelInset.x = x;
        ((Component)this).guiTexture.pixelInset = pixelInset;

        float y = Screen.height / 100 * 55.5f;
        Rect pixelInset2 = ((Component)this).guiTexture.pixelInset;
        pixelInset2.y = y;
        ((Component)this).guiTexture.pixelInset = pixelInset2;

        float width = Screen.width / 100 * 21.9728f;
        Rect pixelInset3 = ((Component)this).guiTexture.pixelInset;
        pixelInset3.width = width;
        ((Component)this).guiTexture.pixelInset = pixelInset3;

        float height = Screen.height / 100 * 8.985f;
        Rect pixelInset4 = ((Component)this).guiTexture.pixelInset;
        pixelInset4.height = height;
        ((Component)this).guiTexture.pixelInset = pixelInset4;
    }
}
