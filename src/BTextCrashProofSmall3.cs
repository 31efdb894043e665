/*
 * Places a fixed label at set fractions of the screen size, keeps it only on screens at most 480
 * pixels wide, and then listens for "Count" notifications. A value of 1 restores the label text,
 * and any other int clears it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BTextCrashProofSmall3 : MonoBehaviour
{
    private int Count3;
    
    public virtual void Start()
    {
        TexturePosition();
        guiText.text = "Bike  doesn't  break";
        guiText.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "Count");
    }
    
    public virtual void Count(Notification notification)
    {
        // data must box an int, or the unbox throws.
        Count3 = RuntimeServices.UnboxInt32(notification.data);
        if ((Count3 == 1))
        {
            guiText.text = "Bike  doesn\'t  break";
        }
        else
        {
            guiText.text = null;
        }
    }
    
    public virtual void TexturePosition()
    {
        // Destroy is deferred to the end of the frame, so the offset code below and the rest of
        // Start still run on a wider screen.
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
        // 65.625 = 210.
        float x = (Screen.width / 100F * 76.36719F);
        Vector2 offsetX = guiText.pixelOffset;
        offsetX.x = x;
        guiText.pixelOffset = offsetX;
        float y = (Screen.height / 100F * 65.625F);
        Vector2 offsetY = guiText.pixelOffset;
        offsetY.y = y;
        guiText.pixelOffset = offsetY;
    }
}
