/*
 * Shows, for five seconds, the difference between a split time and its target on larger screens.
 * It receives the signed value through the positive and negative difference notifications.
 * "FinishedLevel", "Crash" and "Refresh" clear the label and disable the component, which stops
 * the countdown in Update.
 */
using UnityEngine;
using System;

[Serializable]
public class TimerQuarterlyDIFF : MonoBehaviour
{
	
	private float QuarterlyDifference;
	/// <summary>
	/// 1 while a difference should be visible and 0 once its five seconds have run out.
	/// </summary>
	private int Demo;
	/// <summary>
	/// Seconds since the current difference was shown.
	/// </summary>
	private float TimerDemo;
	/// <summary>
	/// True while the show-and-hide cycle is active.
	/// </summary>
	private bool StartDemo;
	
	public void Start () 
	{
		
		TexturePosition();
		
		this.guiText.material.color = Color.white;
		Demo=0;
		TimerDemo=0;
		StartDemo=false;
		this.guiText.text=null;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"QuarterlyDisplayTimeDifferencePositive");
		NotificationCenter.DefaultCenter().AddObserver(this,"QuarterlyDisplayTimeDifferenceNegative");
		NotificationCenter.DefaultCenter().AddObserver(this,"FinishedLevel");
		NotificationCenter.DefaultCenter().AddObserver(this,"Crash");
		NotificationCenter.DefaultCenter().AddObserver(this,"Refresh");
	
	}
	
	
	public void Update () 
	{
		// Once TimerDemo reaches 5, Demo drops to 0, and on the next frame the text is cleared and
		// the cycle stops.
		if(StartDemo==true)
		{
			if(Demo == 1)
			{
				this.guiText.enabled=true;
			}
		
			else if(Demo == 0)
			{
				this.guiText.text=null;
				this.guiText.enabled=false;
				StartDemo =false;
			}
			TimerDemo += Time.deltaTime;
			if(TimerDemo >= 5)
			{
				Demo=0;
				TimerDemo =0;
			}
		}
	}
	
	/// <summary>
	/// Turning the component off stops Update, so an in-progress five-second cycle never finishes
	/// on its own.
	/// </summary>
	public void FinishedLevel()
	{
		this.guiText.text=null;
		this.guiText.enabled=false;
		enabled=false;
	}
	
	public void Refresh()
	{
		this.guiText.text=null;
		this.guiText.enabled=false;
		enabled=false;
	}
	
	public void Crash()
	{
		this.guiText.text=null;
		this.guiText.enabled=false;
		enabled=false;
	}
	
	
	/// <summary>
	/// Both handlers behave the same way. Each new value restarts the five-second window, and the
	/// sign shows in the text, e.g. "(-1.5)".
	/// </summary>
	public void QuarterlyDisplayTimeDifferencePositive(Notification _notification)
	{
		QuarterlyDifference = (float)_notification.data;
		Demo=1;
		TimerDemo=0;
		StartDemo=true;
		this.guiText.text="("+QuarterlyDifference.ToString()+")";
	}
	
	public void QuarterlyDisplayTimeDifferenceNegative(Notification _notification)
	{
		QuarterlyDifference = (float)_notification.data;
		Demo=1;
		TimerDemo=0;
		StartDemo=true;
		this.guiText.text="("+QuarterlyDifference.ToString()+")";
	}
	
	public void TexturePosition()
	{
		
		// Same width rule as the main timer: kept at exactly 1136 wide or between 481 and 1024
		// wide, destroyed otherwise.
		if(Screen.width==1136)
		{	
			this.guiText.enabled=true;	
		}
		
		else if(Screen.width>480 && Screen.width<=1024)
		{
				this.guiText.enabled=true;	
		}
		
		else
		{
			this.guiText.enabled=false;
			Destroy(this.gameObject);	
		}
		
		float width =(Screen.width/100.0f)*20f;
		Vector2 temp = this.guiText.pixelOffset;
		temp.x=width;
		this.guiText.pixelOffset=temp;
			
		// Placed at 83% of screen height, below the main timer at 96%.
		float height = Screen.height-((Screen.height/100.0f)*17f);
		Vector2 temp1 = this.guiText.pixelOffset;
		temp1.y=height;
		this.guiText.pixelOffset=temp1;
	}
	
			
}
