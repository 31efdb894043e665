/*
 * Shows a speed label on screens at most 480 pixels wide and destroys its object on wider ones.
 * The label starts empty. Once Start has registered Count for "Count" notifications, 2 shows "50%
 * more  Speed", 3 shows "2x  more  Speed", and any other int clears it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProofSmall1 : MonoBehaviour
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
        // Here the wider screens are removed, and a width of exactly 480 is kept.
        if ((Screen.width > 480))
        {
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            guiText.enabled = true;
        }
        // Example: width 480 gives x = 4.8 * 23.4375 = 112.5, and height 320 gives y = 3.2 *
        // 69.66146 ≈ 222.9.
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
