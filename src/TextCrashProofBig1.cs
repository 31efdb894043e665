/*
 * Shows a speed label on screens wider than 1024 pixels and destroys its game object on narrower
 * ones. It starts with no text. After Start registers Count for "Count" notifications, the label
 * shows "50%  more  Speed" for 2, "2x  more  Speed" for 3, and nothing for other ints.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextCrashProofBig1 : MonoBehaviour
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
        // data must be a boxed int; any other type throws here.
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
        // A width of exactly 1024 fails this test and leads to Destroy.
        if ((Screen.width > 1024))
        {
            guiText.enabled = true;
        }
        else
        {
            guiText.enabled = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        // Example: width 1280 gives x = 12.8 * 23.4375 = 300.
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
