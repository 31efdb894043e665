/*
 * Handles the "Best:" label for screens 480 pixels wide or less, removing the object on anything
 * wider. Start subscribes to four notifications, colours and positions the text and opens a
 * five-second window. Update shows the label during it, then hides it and stops counting.
 * "QuarterlyBestTimeFull" reopens the window, and "FinishedLevel", "Crash" or "Refresh" empty the
 * text and disable the component.
 */
using System;

[System.Serializable]
public class LabelColSmallerQuarterly : UnityEngine.MonoBehaviour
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
		// Once the timer has stopped, Update does nothing until QuarterlyBestTimeFull sets
		// isTimerActive again.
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
			// The comparison runs after this frame's deltaTime is added, so the window ends on the
			// first frame whose running total reaches 5 seconds.
			if (elapsedTime >= 5)
			{
				this.labelState = 0;
				this.elapsedTime = 0;
			}
			 
		}
		 
	}
	
	public virtual void QuarterlyBestTimeFull()
	{
		this.labelState = 1;
		this.elapsedTime = 0;
		this.isTimerActive = true;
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
        // Float arithmetic keeps fractions here: 480x320 gives x 19.2 and y 320 - 40 = 280.
        float _x;
        UnityEngine.Vector2 __pixelOffset = this.guiText.pixelOffset;
        float _x1;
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
