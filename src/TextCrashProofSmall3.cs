/*
 * Shows "2x  more  Speed" on screens at most 480 pixels wide and removes its object on wider ones.
 * Start positions the label before setting its text and subscribing Count. A "Count" notification
 * carrying 1 restores the text, and any other int clears it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProofSmall3 : MonoBehaviour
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
        if ((Screen.width > 480))
        {
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            guiText.enabled = true;
        }
        // Example: width 480 gives x = 4.8 * 76.36719 ≈ 366.6, and height 320 gives y = 3.2 *
        // 69.66146 ≈ 222.9.
        float x = (Screen.width / 100F * 76.36719F);
        // Reading, editing and reassigning the struct is required because pixelOffset is a
        // property that returns a Vector2 copy.
        Vector2 offsetX = guiText.pixelOffset;
        offsetX.x = x;
        guiText.pixelOffset = offsetX;
        float y = (Screen.height / 100F * 69.66146F);
        Vector2 offsetY = guiText.pixelOffset;
        offsetY.y = y;
        guiText.pixelOffset = offsetY;
    }
}
