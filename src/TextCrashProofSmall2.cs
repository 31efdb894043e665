/*
 * Keeps a speed label only on screens at most 480 pixels wide, starting with "50%  more  Speed".
 * Count reads an int from each "Count" notification: 1 keeps the text, 2 shows "2x  more  Speed",
 * and other values clear it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProofSmall2 : MonoBehaviour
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
        // The payload must be a boxed int; anything else throws and the text stays as it was.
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
        if ((Screen.width > 480))
        {
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            guiText.enabled = true;
        }
        // Example: width 320 gives x = 3.2 * 49.492188 ≈ 158.4.
        float x = (Screen.width / 100F * 49.492188F);
        // pixelOffset hands back a Vector2 copy, so each axis is changed on a local and assigned
        // back; the y step re-reads it so the new x is kept.
        Vector2 offsetX = guiText.pixelOffset;
        offsetX.x = x;
        guiText.pixelOffset = offsetX;
        float y = (Screen.height / 100F * 69.66146F);
        Vector2 offsetY = guiText.pixelOffset;
        offsetY.y = y;
        guiText.pixelOffset = offsetY;
    }
}
