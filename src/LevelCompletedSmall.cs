/*
 * Shows a "Level N Completed" label only on screens 480 pixels wide or less, and destroys its
 * object on wider ones. Start clears the text, places it and subscribes to FinishedLevel, which
 * builds the label from the saved track number.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelCompletedSmall : MonoBehaviour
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
        if ((float)Screen.width <= 480.0) ((Component)this).guiText.enabled = true;
        else {
            ((Component)this).guiText.enabled = false;
            Destroy(((Component)this).gameObject);
        }

        float x = Screen.width / 100f * 38.57422f;
        Vector2 pixelOffset = ((Component)this).guiText.pixelOffset;
        pixelOffset.x = x;
        ((Component)this).guiText.pixelOffset = pixelOffset;

        // At 320 tall, y = 3.2 * 76.822914 ≈ 245.8 pixels.
        float y = Screen.height / 100f * 76.822914f;
        Vector2 pixelOffset2 = ((Component)this).guiText.pixelOffset;
        pixelOffset2.y = y;
        ((Component)this).guiText.pixelOffset = pixelOffset2;
    }
}
