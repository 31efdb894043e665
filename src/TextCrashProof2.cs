/*
 * Shows a speed label that starts as "50%  more  Speed" and is kept only for screen widths 481 to
 * 1024. Count reads the notification payload as an int: 1 keeps the starting text, 2 switches to
 * "2x  more  Speed", and anything else clears it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProof2 : MonoBehaviour
{
    private int Count2;
    
    public virtual void Start()
    {
        TexturePosition();
        guiText.text = "50%  more  Speed";
        guiText.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "Count");
    }
    
    public virtual void Count(Notification notification)
    {
        // Any payload that is not a boxed int throws here before the text changes.
        Count2 = RuntimeServices.UnboxInt32(notification.data);
        if ((Count2 == 1))
        {
            guiText.text = "50%  more  Speed";
        }
        else
        {
            if ((Count2 == 2))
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
        if (((Screen.width > 480) && (Screen.width <= 1024)))
        {
            guiText.enabled = true;
        }
        else
        {
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        // Example: width 1024 gives x = 10.24 * 49.492188 ≈ 506.8, so the offset grows in step
        // with the screen.
        float x = (Screen.width / 100F * 49.492188F);
        Vector2 offsetX = guiText.pixelOffset;
        offsetX.x = x;
        guiText.pixelOffset = offsetX;
        float y = (Screen.height / 100F * 69.66146F);
        Vector2 offsetY = guiText.pixelOffset;
        offsetY.y = y;
        guiText.pixelOffset = offsetY;
    }
}
