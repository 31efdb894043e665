/*
 * Shows a permanent cyan "TIMER:" label on screens up to 480 pixels wide and destroys itself on
 * wider ones. Three notifications steer it: "PlayGame" sets isSessionResumed, after which
 * "Refresh" hides the label, and "ResumePauseSession" shows it again.
 */
using System;

[System.Serializable]
public class LabelColSmaller : UnityEngine.MonoBehaviour
{
	#region Fields
	/// <summary>
	/// Stays false until PlayGame arrives, so a Refresh received before then leaves the label
	/// visible.
	/// </summary>
	private bool isSessionResumed;
	#endregion
	
	#region Methods
	
	public virtual void Start()
	{    
        this.guiText.material.color = UnityEngine.Color.cyan;
		this.TexturePosition();
        ((UnityEngine.Behaviour)this.guiText).enabled = true;
		this.guiText.text = "TIMER:";
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this, "ResumePauseSession");
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayGame");
		this.isSessionResumed = false;
	}
	
	public virtual void TexturePosition()
	{
        // Wider screens destroy the object at frame end; the offset is still set before that
        // happens.
        if (UnityEngine.Screen.width <= 480)
        {
            ((UnityEngine.Behaviour)this.guiText).enabled = true;
        }
        else
        {
            ((UnityEngine.Behaviour)this.guiText).enabled = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }

        // Integer division makes the percentages round down in whole steps: a 480x320 screen gives
        // x 4*4 = 16 and y 320 - 3*5 = 305.
        int _x;
        UnityEngine.Vector2 __pixelOffset = this.guiText.pixelOffset;
        int _x1;
        __pixelOffset.x = ((
        _x1 = (_x = UnityEngine.Screen.width / 100 * 4)));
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
	
	public virtual void Refresh()
	{
		if (this.isSessionResumed)
		{
            ((UnityEngine.Behaviour)this.guiText).enabled = false;
		}
		 
	}
	
	public virtual void ResumePauseSession()
	{
        ((UnityEngine.Behaviour)this.guiText).enabled = true;
	}
	
	public virtual void PlayGame()
	{
		this.isSessionResumed = true;
	}
	
	#endregion
	
}
