/*
 * Sets up a cyan "SPEED:" label on screens no wider than 480 pixels and destroys the object on
 * wider ones. Its offset is the width minus 30% and the height minus 5%.
 */
using System;

[System.Serializable]
public class LabelColSpeedLabelSmaller : UnityEngine.MonoBehaviour
{
	#region Methods
	
	public virtual void Start()
	{    
        this.guiText.material.color = UnityEngine.Color.cyan;
		this.TexturePosition();
		this.guiText.text = "SPEED:";
	}
	
	public virtual void TexturePosition()
	{
        if (UnityEngine.Screen.width <= 480)
        {
            ((UnityEngine.Behaviour)this.guiText).enabled = true;
        }
        else
        {
            ((UnityEngine.Behaviour)this.guiText).enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // Integer arithmetic throughout: 480x320 gives x 480 - 4*30 = 360 and y 320 - 3*5 = 305,
        // and a width under 100 makes the percentage zero, leaving x at the full width.
        int _x;
        UnityEngine.Vector2 __pixelOffset = this.guiText.pixelOffset;
        int _x1;
        __pixelOffset.x = ((
        _x1 = (_x = UnityEngine.Screen.width - UnityEngine.Screen.width / 100 * 30)));
        UnityEngine.Vector2 __pixelOffset1;
        this.guiText.pixelOffset = ((
        __pixelOffset1 = __pixelOffset));
        int _y;
		_y = UnityEngine.Screen.height - UnityEngine.Screen.height / 100 * 5;
        UnityEngine.Vector2 __pixelOffset2 = this.guiText.pixelOffset;
		float _y1;
		__pixelOffset2.y = ((
		_y1 = (_y)));
        UnityEngine.Vector2 __pixelOffset3;
		this.guiText.pixelOffset = ((
		__pixelOffset3 = __pixelOffset2));
	}
	
	#endregion
}
