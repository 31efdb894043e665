/*
 * Shows a fixed label on screens at most 480 pixels wide and destroys its game object on wider
 * ones. Start positions the label first, then sets its text and registers Count for "Count"
 * notifications. Count keeps the text when the int is 1 or 2 and clears it for any other value.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BTextCrashProofSmall2 : MonoBehaviour
{
    private int Count2;
    
    public virtual void Start()
    {
        TexturePosition();
        guiText.text = "Bike  doesn't  break";
        guiText.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "Count");
    }
    
    public virtual void Count(Notification notification)
    {
        // The payload must be a boxed int. Any other value in data makes the unbox throw, and
        // the label keeps its old text.
        Count2 = RuntimeServices.UnboxInt32(notification.data);
        if ((Count2 == 1))
        {
            guiText.text = "Bike  doesn\'t  break";
        }
        else
        {
            if ((Count2 == 2))
            {
                guiText.text = "Bike  doesn\'t  break";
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
        // Screen.width / 100F is float division, so no fraction is lost; a 480-wide screen gives x
        // = 4.8 * 49.492188 ≈ 237.6.
        float x = (Screen.width / 100F * 49.492188F);
        // pixelOffset returns a copy of a Vector2 struct, so it is read, changed and assigned
        // back; setting .x on the property directly would not compile.
        Vector2 offsetX = guiText.pixelOffset;
        offsetX.x = x;
        guiText.pixelOffset = offsetX;
        float y = (Screen.height / 100F * 65.625F);
        Vector2 offsetY = guiText.pixelOffset;
        offsetY.y = y;
        guiText.pixelOffset = offsetY;
    }
}
