/*
 * Shows "2x  more  Speed" on screens wider than 1024 pixels and removes its object otherwise.
 * Count keeps the text when the notification carries 1 and clears it for any other int. Once
 * cleared, the text stays empty until a 1 arrives again.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProofBig3 : MonoBehaviour
{
    private int Count3;
    
    public virtual void Start()
    {
        TexturePosition();
        guiText.text = "2x  more  Speed";
        guiText.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "Count");
    }
    
    public virtual void Count(Notification notification)
    {
        // data must box an int, or this throws.
        Count3 = RuntimeServices.UnboxInt32(notification.data);
        if ((Count3 == 1))
        {
            guiText.text = "2x  more  Speed";
        }
        else
        {
            guiText.text = null;
        }
    }
    
    public virtual void TexturePosition()
    {
        // Widths of 1024 and below reach the else branch.
        if ((Screen.width > 1024))
        {
            guiText.enabled = true;
        }
        else
        {
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        // Example: width 1280 gives x = 12.8 * 76.36719 ≈ 977.5.
        float x = (Screen.width / 100F * 76.36719F);
        Vector2 offsetX = guiText.pixelOffset;
        offsetX.x = x;
        guiText.pixelOffset = offsetX;
        float y = (Screen.height / 100F * 69.66146F);
        Vector2 offsetY = guiText.pixelOffset;
        offsetY.y = y;
        guiText.pixelOffset = offsetY;
    }
}
