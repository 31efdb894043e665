/*
 * Split-time display for screens up to 480 pixels wide. On start it loads the stored best time for
 * the selected track, or picks a random one. It then splits that time into four target marks, A to
 * D, at fifths of the total. Each "QuarterlyDisplayTime" compares the incoming split with the next
 * mark and posts the signed difference for the DIFF display. It also shows the target and posts
 * "QuarterlyStartAgain". "Compare" saves a new best time when the finish time is lower.
 */
using UnityEngine;
using System;

[Serializable]
public class TimerSmallerQuaterly : MonoBehaviour
{
	
	/// <summary>
	/// Starts as the loaded or random best time, then holds the latest split time received.
	/// </summary>
	private float QuarterlyBestTime;
	private float A;
	private float B;
	private float C;
	private float D;
	
	private int Demo;
	private float TimerDemo;
	private bool StartDemo;
	
	private float QuarterlyDifference;
	
	/// <summary>
	/// Counts split notifications so that each one is matched to the next mark; calls after the
	/// fourth are ignored.
	/// </summary>
	private int Check;
	private int TrackSelected;
	private string BestTimeKey;
	/// <summary>
	/// The last finish time received through "Compare".
	/// </summary>
	private float CompareTime;
	
	
	public void Start () 
	{
		
		TexturePosition();
		
		this.guiText.material.color = Color.white;
		
		// Shows the starting best-time text for five seconds before the Update cycle hides it.
		Demo=1;
		TimerDemo=0;
		StartDemo=true;
		Check=0;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"QuarterlyDisplayTime");
		NotificationCenter.DefaultCenter().AddObserver(this,"Compare");
		NotificationCenter.DefaultCenter().AddObserver(this,"FinishedLevel");
		NotificationCenter.DefaultCenter().AddObserver(this,"Crash");
		NotificationCenter.DefaultCenter().AddObserver(this,"Refresh");
		
		DefaultBestTime();
	}
	
	
	public void Update () 
	{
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
	
	
	public void Compare(Notification _notification)
	{
		
		CompareTime = (float)_notification.data;
		
		// Reads the saved value, as TimerQuarterly does: QuarterlyBestTime holds the last split
		// time by now, not the stored best.
		if(PlayerPrefs.GetFloat(BestTimeKey) > CompareTime)
		{
			// Saved at once, so the new best is used by the next DefaultBestTime run.
			PlayerPrefs.SetFloat(BestTimeKey,CompareTime);
			PlayerPrefs.Save();
		}
	}
	
	public void FinishedLevel()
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
	
	public void Refresh()
	{
		this.guiText.text=null;
		this.guiText.enabled=false;
		enabled=false;
	}
	
	public void QuarterlyDisplayTime(Notification _notification)
	{
		Check=Check+1;
		QuarterlyBestTime = (float)_notification.data;
		Demo=1;
		TimerDemo=0;
		StartDemo=true;
		
		// Example: a best time of 120 gives A = 24. A first split of 26 gives a difference of 2,
		// which is posted as positive, and the label shows "24".
		if(Check ==1)
		{
			QuarterlyDifference = QuarterlyBestTime - A;
			
			if(QuarterlyDifference >= 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferencePositive",QuarterlyDifference);
			}
				
			if(QuarterlyDifference < 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferenceNegative",QuarterlyDifference);
			}
			
			
			this.guiText.text = (A.ToString());
			NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyStartAgain");
		}
		
		else if(Check ==2)
		{
			QuarterlyDifference = QuarterlyBestTime - B;
			if(QuarterlyDifference >= 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferencePositive",QuarterlyDifference);
			}
				
			if(QuarterlyDifference < 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferenceNegative",QuarterlyDifference);
			}
				
			this.guiText.text = (B.ToString());
			NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyStartAgain");
		}
		
		else if(Check ==3)
		{
			QuarterlyDifference = QuarterlyBestTime - C;
			if(QuarterlyDifference >= 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferencePositive",QuarterlyDifference);
			}
				
			if(QuarterlyDifference < 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferenceNegative",QuarterlyDifference);
			}
			
			this.guiText.text = (C.ToString());
			NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyStartAgain");	
		}
		
		else if(Check ==4)
		{
			QuarterlyDifference = QuarterlyBestTime - D;
			if(QuarterlyDifference >= 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferencePositive",QuarterlyDifference);
			}
				
			if(QuarterlyDifference < 0)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTimeDifferenceNegative",QuarterlyDifference);
			}
			// The fourth mark posts no "QuarterlyStartAgain", so the split cycle ends here.
			this.guiText.text = (D.ToString());
		}
		
	}
	
	
	public void DefaultBestTime()
	{
		// A missing key reads as 0, which skips the whole target setup below.
		TrackSelected = PlayerPrefs.GetInt("TrackSelected");
		
		// e.g. track 3 gives the key "Track3BestTime".
		BestTimeKey = "Track"+TrackSelected.ToString()+"BestTime";
		
		if(TrackSelected != 0)
		{	
			if(PlayerPrefs.HasKey(BestTimeKey))
			{
						
				if(PlayerPrefs.GetFloat(BestTimeKey)>0)
				{
					QuarterlyBestTime = PlayerPrefs.GetFloat(BestTimeKey);
				}
				
				else
				{
					// The integer Range overload excludes the upper bound, so this yields 115 to
					// 149 whole seconds.
					QuarterlyBestTime =UnityEngine.Random.Range(115,150);
					
				}
					
			}
			
			else
			{
				QuarterlyBestTime =UnityEngine.Random.Range(115,135);
			}
			
			// Targets are at fifths of the best time, e.g. 120 gives 24, 48, 72 and 96. The finish
			// itself is not a mark.
			A=QuarterlyBestTime/5;
			B=(QuarterlyBestTime/5) * 2;
			C=(QuarterlyBestTime/5) * 3;
			D=(QuarterlyBestTime/5) * 4;
		}
		
		// With track 0, nothing above was set, so this shows "0  sec".
		this.guiText.text = (QuarterlyBestTime.ToString()+"  sec");
	}
	
	public void TexturePosition()
	{
		
		// This small-screen layout is kept only at widths of 480 or less, which the other timer
		// displays exclude.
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
			
		float height = Screen.height-((Screen.height/100.0f)*11f);
		Vector2 temp1 = this.guiText.pixelOffset;
		temp1.y=height;
		this.guiText.pixelOffset=temp1;
	}
	
			
}
