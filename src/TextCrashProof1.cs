/*
 * Shows a speed label that starts empty and is kept only when the screen width lies in 481 to 1024
 * pixels. Start positions it first, then clears the text and subscribes Count to "Count"
 * notifications. Count maps 2 to "50%  more  Speed", 3 to "2x  more  Speed" and every other int to
 * no text.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProof1 : MonoBehaviour
{
    private int Count1;
    
    public virtual void Start()
    {
        TexturePosition();
        guiText.text = null;
        guiText.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "Count");
    }
    
    public virtual void Count(Notification notification)
    {
        // data must be a boxed int, or this throws.
        Count1 = RuntimeServices.UnboxInt32(notification.data);
        if ((Count1 == 2))
        {
            guiText.text = "50%  more  Speed";
        }
        else
        {
            if ((Count1 == 3))
            {
                guiText.text = "2x  more  Speed";
            }
            else
            {
                guiText.text = null;
            }
        }
    }
    
    public virtual void TexturePosition()
    {
        // Both bounds are needed: 480 fails the first test and 1024 passes the second, so the
        // object survives only for widths 481 through 1024.
        if (((Screen.width > 480) && (Screen.width <= 1024)))
        {
            guiText.enabled = true;
        }
        else
        {
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        // For a 1024 by 768 screen this gives x = 10.24 * 23.4375 = 240 and, below, y = 7.68 *
        // 69.66146 ≈ 535.
        float x = (Screen.width / 100F * 23.4375F);
        Vector2 offsetX = guiText.pixelOffset;
        offsetX.x = x;
        guiText.pixelOffset = offsetX;
        float y = (Screen.height / 100F * 69.66146F);
        Vector2 offsetY = guiText.pixelOffset;
        offsetY.y = y;
        guiText.pixelOffset = offsetY;
    }
}
