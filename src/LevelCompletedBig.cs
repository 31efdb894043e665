/*
 * Shows a "Level N Completed" label only on screens wider than 1024 pixels other than 1136, and
 * removes its object on any other width. Start blanks the text, then places the label or destroys
 * it, then subscribes to FinishedLevel. FinishedLevel builds the label from the track number saved
 * in PlayerPrefs.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelCompletedBig : MonoBehaviour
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
        level = PlayerPrefs.GetInt("TrackSelected");
        ((Component)this).guiText.text = RuntimeServices.op_Addition(
            RuntimeServices.op_Addition(RuntimeServices.op_Addition("Level ", level.ToString()), " "),
            "Completed"
        );
    }

    public void TexturePosition()
    {
        if (Screen.width == 1136)
        {
            ((Component)this).guiText.enabled = false;
            // Destroy waits until the end of the frame, so the offset code below still runs.
            Destroy(((Component)this).gameObject);
        }
        else if (Screen.width > 1024)
            ((Component)this).guiText.enabled = true;
        else
        {
            ((Component)this).guiText.enabled = false;
            Destroy(((Component)this).gameObject);
        }

        // Offsets scale with screen size: at 2048 wide, x is 20.48 * 39.0625 = 800 pixels.
        float x = Screen.width / 100f * 39.0625f;
        Vector2 pixelOffset = ((Component)this).guiText.pixelOffset;
        pixelOffset.x = x;
        ((Component)this).guiText.pixelOffset = pixelOffset;

        float y = Screen.height / 100f * 76.822914f;
        Vector2 pixelOffset2 = ((Component)this).guiText.pixelOffset;
        pixelOffset2.y = y;
        ((Component)this).guiText.pixelOffset = pixelOffset2;
    }
}
