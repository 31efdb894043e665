/*
 * Keeps a speed label only on screens wider than 1024 pixels, starting with "50%  more  Speed".
 * Each "Count" notification must carry an int: 1 keeps that text, 2 shows "2x  more  Speed", and
 * any other value clears it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProofBig2 : MonoBehaviour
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
        // A payload that is not a boxed int makes this throw and leaves the text unchanged.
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
        if ((Screen.width > 1024))
        {
            guiText.enabled = true;
        }
        else
        {
            // Destroy is deferred to the end of the frame, so the offset writes below and the rest
            // of Start still run on this object.
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        // Example: a 1920 by 1080 screen gives x = 19.2 * 49.492188 ≈ 950.3 and y = 10.8 *
        // 69.66146 ≈ 752.3.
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
