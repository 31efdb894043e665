/*
 * Drives a cyan "Best:" label that survives only on screens wider than 1024 pixels, except exactly
 * 1136. Start subscribes to four notifications whose names match the handlers below, positions the
 * text and opens a five-second display window. Update shows the label while that window runs and
 * hides it once it expires. "QuarterlyBestTimeFull" reopens the window, while "FinishedLevel",
 * "Crash" and "Refresh" blank the text and disable the component, which stops Update.
 */
using System;

[System.Serializable]
public class LabelColBigQuarterly : UnityEngine.MonoBehaviour
{
	#region Fields
	private int labelState;
	private float elapsedTime;
	private bool isTimerActive;
	#endregion
	
	#region Methods
	
	public virtual void Start()
	{  	
		NotificationCenter.DefaultCenter().AddObserver(this, "QuarterlyBestTimeFull");
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
        this.guiText.material.color = UnityEngine.Color.cyan;
		this.TexturePosition();
        this.guiText.text = "Best:";
		this.labelState = 1;
		this.elapsedTime = 0;
		this.isTimerActive = true;
	}
	
	public virtual void Update()
	{
		// Hiding lags expiry by one frame: the five-second check below sets labelState to 0, and
		// the next Update sees it, hides the text and stops the timer.
		if (this.isTimerActive)
		{
			if (labelState == 1)
			{
                ((UnityEngine.Behaviour)this.guiText).enabled = true;
			}
			 
			if (labelState == 0)
			{
                ((UnityEngine.Behaviour)this.guiText).enabled = false;
				this.isTimerActive = false;
			}
			 
			this.elapsedTime += UnityEngine.Time.deltaTime;
			if (elapsedTime >= 5)
			{
				this.labelState = 0;
				this.elapsedTime = 0;
			}
			 
		}
		 
	}
	
	public virtual void FinishedLevel()
	{
        this.guiText.text = null;
	this.enabled = false;
	}
	
	public virtual void Crash()
	{
        this.guiText.text = null;
	this.enabled = false;
	}
	
	public virtual void Refresh()
	{
        this.guiText.text = null;
	this.enabled = false;
	}
	
	public virtual void QuarterlyBestTimeFull()
	{
		this.labelState = 1;
		this.elapsedTime = 0;
		this.isTimerActive = true;
	}
	
	public virtual void TexturePosition()
	{
        // Width 1136 and widths up to 1024 destroy this object; Destroy takes effect after the
        // current frame, so the offset below is still written.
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
		// The offset is 4% of the width on x and the height minus 12.5% on y; 2048x1536 gives x
		// 81.92 and y 1344.
		__pixelOffset.x = ((
		_x1 = (_x = UnityEngine.Screen.width / 100f * 4)));
        UnityEngine.Vector2 __pixelOffset1;
		this.guiText.pixelOffset = ((
		__pixelOffset1 = __pixelOffset));
		float _y;
		_y = UnityEngine.Screen.height - UnityEngine.Screen.height / 100f * 12.5f;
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
