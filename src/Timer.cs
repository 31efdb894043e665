/*
 * Race timer shown as a GUIText near the top of the screen. It runs only on certain screen widths
 * and destroys its own object on any other width. Other scripts drive it through notifications.
 * "StartSession" starts counting and "Refresh", "FinishedLevel" and "Crash" stop it.
 * "ResumePauseSession" continues from the stopped time. "BestTime" and "GiveQuarterlyTime"
 * broadcast the current time. The stop handlers act only after "PlayGame" has set RestartCounter.
 */
using UnityEngine;
using System;

[Serializable]
public class Timer : MonoBehaviour
{

	private string  CurrentTime;
	/// <summary>
	/// Raw seconds accumulated while running; ActualTime is this value rounded for display and
	/// broadcasting.
	/// </summary>
	private float TimeElapsed;
	private float ActualTime;
	
	/// <summary>
	/// True while the clock is counting.
	/// </summary>
	private bool Restart;
	/// <summary>
	/// Set once by "PlayGame"; until then the stop handlers ignore their notifications.
	/// </summary>
	bool RestartCounter;
	/// <summary>
	/// Time captured on stop; ResumePauseSession restarts counting from it.
	/// </summary>
	private float StopTime;
	
	public void Start () 
	{	
		TexturePosition();
		
		guiText.material.color = Color.white;
		NotificationCenter.DefaultCenter().AddObserver(this,"BestTime");
		NotificationCenter.DefaultCenter().AddObserver(this,"Reset");
		NotificationCenter.DefaultCenter().AddObserver(this,"StartSession");
		NotificationCenter.DefaultCenter().AddObserver(this,"Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this,"ResumePauseSession");
		NotificationCenter.DefaultCenter().AddObserver(this,"GiveQuarterlyTime");
		NotificationCenter.DefaultCenter().AddObserver(this,"PlayGame");
		NotificationCenter.DefaultCenter().AddObserver(this,"FinishedLevel");
		NotificationCenter.DefaultCenter().AddObserver(this,"Crash");
		
		guiText.text = ("0.0");
		Restart = false;
		RestartCounter=false;
	}
	
	
	public void Update () 
	{
		if(Restart == true)
		{
			TimeElapsed += Time.deltaTime;
			// Rounds to two decimals, e.g. 12.3456 becomes 1234.56, then 1235, then 12.35.
			ActualTime = Mathf.Round(TimeElapsed*100)/100;
			CurrentTime = ActualTime.ToString();
			guiText.text =CurrentTime;
		}
	}
	
	public void BestTime()
	{
		// Sends the float time for best-time comparison and the displayed string separately.
		NotificationCenter.DefaultCenter().PostNotification(this,"Compare",ActualTime);
		NotificationCenter.DefaultCenter().PostNotification(this,"BTime",CurrentTime);
	}
	
	
	public void GiveQuarterlyTime()
	{
		NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyDisplayTime",ActualTime);
		// Posted with no data after the split time.
		NotificationCenter.DefaultCenter().PostNotification(this,"QuarterlyBestTimeFull");
	}
	
	public void PlayGame()
	{
		RestartCounter=true;
	}
	
	public void Reset()
	{
		TimeElapsed=0;
		StopTime=0;
		
	}
	
	public void StopSession()
	{
		Restart = false;
	}
	
	public void StartSession()
	{
		Restart =true;
	
	}
	
	public void Refresh()
	{
		if(RestartCounter == true)
		{
			Restart = false;
			
			StopTime = ActualTime;
			
			// Clears the label instead of showing the stopped time, unlike FinishedLevel and
			// Crash.
			guiText.text = (null);
		}
		
	}
	
	public void FinishedLevel()
	{
		if(RestartCounter== true)
		{
			Restart =false;
			StopTime = ActualTime;
			guiText.text = StopTime.ToString();
		}
	}
	
	public void Crash()
	{
		if(RestartCounter== true)
		{
			Restart =false;
			StopTime = ActualTime;
			guiText.text = StopTime.ToString();
		}
	}
	
	public void ResumePauseSession()
	{
		// Rolls the clock back to the last stop point, so time between stop and resume is not
		// counted.
		TimeElapsed = StopTime;
		Restart =true;
	}
	
	public void TexturePosition()
	{
		
		// Visible only at exactly 1136 wide or between 481 and 1024 wide.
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
			// Destroy takes effect at the end of the frame, so the rest of this method and Start
			// still run.
			Destroy(this.gameObject);	
		}
		
		float width =(Screen.width/100.0f)*20f;
		Vector2 temp = this.guiText.pixelOffset;
		temp.x=width;
		this.guiText.pixelOffset=temp;
			
		float height = Screen.height-((Screen.height/100.0f)*4f);
		Vector2 temp1 = this.guiText.pixelOffset;
		temp1.y=height;
		this.guiText.pixelOffset=temp1;
	}
		
		
}
