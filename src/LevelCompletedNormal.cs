/*
 * Shows a "Level N Completed" label only when the screen width is 481 to 1024 pixels or exactly
 * 1136, and destroys its object otherwise. Start clears the text, places the label and subscribes
 * to FinishedLevel, which fills in the track number saved in PlayerPrefs.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelCompletedNormal : MonoBehaviour
{
    private int level;

    public void Start()
    {
        ((Component)this).guiText.text = null;
        TexturePosition();
        NotificationCenter.DefaultCenter().AddObserver((object)this, "FinishedLevel");
    }

    public void FinishedLevel()
    {
        // The key is read when the notification arrives, and an unset key gives 0.
        level = PlayerPrefs.GetInt("TrackSelected");
        ((Component)this).guiText.text = RuntimeServices.op_Addition(
            RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level ", level.ToString()), " "),
            "Completed"
        );
    }

    public void TexturePosition()
    {
        if (Screen.width == 1136) ((Component)this).guiText.enabled = true;
        else if ((float)Screen.width > 480.0 && (float)Screen.width <= 1024.0) ((Component)this).guiText.enabled = true;
        else {
            ((Component)this).guiText.enabled = false;
            Destroy(((Component)this).gameObject);
        }

        // At 1024 wide, x = 10.24 * 38.57422 ≈ 395 pixels.
        float x = Screen.width / 100f * 38.57422f;
        Vector2 pixelOffset = ((Component)this).guiText.pixelOffset;
        pixelOffset.x = x;
        ((Component)this).guiText.pixelOffset = pixelOffset;

        float y = Screen.height / 100f * 76.822914f;
        Vector2 pixelOffset2 = ((Component)this).guiText.pixelOffset;
        pixelOffset2.y = y;
        ((Component)this).guiText.pixelOffset = pixelOffset2;
    }
}
