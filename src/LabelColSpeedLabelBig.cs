/*
 * Sets up a cyan "SPEED:" label only for screens wider than 1024 pixels other than 1136, with a
 * pixel offset of the width minus 28% and the height minus 5%.
 */
using System;

[System.Serializable]
public class LabelColSpeedLabelBig : UnityEngine.MonoBehaviour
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
        // 1136 is checked first because it is also wider than 1024 and would otherwise keep the
        // label.
        if (UnityEngine.Screen.width == 1136)
        {
            ((UnityEngine.Behaviour)this.guiText).enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else if (UnityEngine.Screen.width > 1024)
		{
            ((UnityEngine.Behaviour)this.guiText).enabled = true;
		}
		else
		{
            ((UnityEngine.Behaviour)this.guiText).enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
		}
		 
		float _x;
        UnityEngine.Vector2 __pixelOffset = this.guiText.pixelOffset;
		float _x1;
		// Integer division truncates each percentage: 2048x1536 gives x 2048 - 20*28 = 1488 and y
		// 1536 - 15*5 = 1461.
		__pixelOffset.x = ((
		_x1 = (_x = UnityEngine.Screen.width - UnityEngine.Screen.width / 100 * 28)));
        UnityEngine.Vector2 __pixelOffset1;
		this.guiText.pixelOffset = ((
		__pixelOffset1 = __pixelOffset));
		float _y;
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
