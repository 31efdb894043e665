/*
 * Small-screen counterpart of the split-difference display, kept only at widths up to 480 and
 * placed at 25% across. It receives the signed difference from the positive and negative
 * notifications and shows it in brackets for five seconds. "FinishedLevel", "Crash" or "Refresh"
 * clear the label and disable the component.
 */
using UnityEngine;
using System;

[Serializable]
public class TimerSmallerQuaterlyDIFF : MonoBehaviour
{
	
	private float QuarterlyDifference;
	private int Demo;
	private float TimerDemo;
	private bool StartDemo;
	
	public void Start () 
	{
		
		TexturePosition();
		
		this.guiText.material.color = Color.white;
		
		// Starts idle with no text until the first difference arrives.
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
		// When TimerDemo reaches 5, Demo becomes 0, and on the following frame the label is
		// cleared and the cycle stops.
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
	
	public void FinishedLevel()
	{
		this.guiText.text=null;
		this.guiText.enabled=false;
		// Disabling the component halts Update, so a running five-second window is cut short.
		enabled=false;
	}
	
	public void Crash()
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
	
	
	/// <summary>
	/// Each new value resets the five-second window, e.g. 2.5 shows "(2.5)" and -0.8 shows
	/// "(-0.8)".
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
		
		if(Screen.width<=480)
		{	
			this.guiText.enabled=true;	
		}
		else 
		{
			this.guiText.enabled=false;
			Destroy(this.gameObject);	
		}
		
		float width =(Screen.width/100.0f)*25f;
		Vector2 temp = this.guiText.pixelOffset;
		temp.x=width;
		this.guiText.pixelOffset=temp;
			
		// Placed 17% below the top edge, 6 points under the split display at 11%.
		float height = Screen.height-((Screen.height/100.0f)*17f);
		Vector2 temp1 = this.guiText.pixelOffset;
		temp1.y=height;
		this.guiText.pixelOffset=temp1;
	}
	
			
}
