/*
 * Counts elapsed seconds on screen, rounded to hundredths, only on screens 480 pixels wide or
 * less. StartSession starts counting and Reset zeroes the count. After PlayGame, Refresh,
 * FinishedLevel and Crash stop the count and keep the shown value in TimeToman, from which
 * ResumePauseSession continues. BestTime and GiveQuarterlyTime post the current value.
 */
using UnityEngine;

[System.Serializable]
public class TimerSmaller : MonoBehaviour {

private string ConVarStr;

private float startTime;

private float ConVarTimeDouble;

private bool StartTimer;

private bool Gameplay;

private float TimeToman;



	public TimerSmaller ()
	{
	}

	public virtual void Start ()
	{
		TexturePosition();
		guiText.material.color = Color.white;
		NotificationCenter.DefaultCenter().AddObserver(this, "BestTime");
		NotificationCenter.DefaultCenter().AddObserver(this, "Reset");
		NotificationCenter.DefaultCenter().AddObserver(this, "StartSession");
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this, "ResumePauseSession");
		NotificationCenter.DefaultCenter().AddObserver(this, "GiveQuarterlyTime");
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayGame");
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		guiText.text = "0.0";
		StartTimer = false;
		Gameplay = false;
	}

	public virtual void Update ()
	{
		if(StartTimer)
		{
			startTime += Time.deltaTime;
			// Rounds to two decimals: 1.236 s becomes Round(123.6) = 124, then 1.24.
			ConVarTimeDouble = (float)Mathf.Round((startTime) * 100);
			ConVarTimeDouble= (float)ConVarTimeDouble / 100;
			ConVarStr  = ConVarTimeDouble.ToString();
			guiText.text = ConVarStr;
		}
	}

	public virtual void BestTime ()
	{
		// ConVarStr is null until the timer has counted at least one frame.
		NotificationCenter.DefaultCenter().PostNotification(this, "BTime", ConVarStr);
		NotificationCenter.DefaultCenter().PostNotification(this, "Compare", ConVarTimeDouble);
	}

	public virtual void GiveQuarterlyTime ()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "QuarterlyDisplayTime", ConVarTimeDouble);
		NotificationCenter.DefaultCenter().PostNotification(this, "QuarterlyBestTimeFull");
	}

	public virtual void PlayGame ()
	{
		Gameplay = true;
	}

	public virtual void Reset ()
	{
		startTime =  0;
		TimeToman =  0;
	}

	public virtual void StopSession ()
	{
		StartTimer = false;
	}

	public virtual void StartSession ()
	{
		StartTimer = true;
	}

	public virtual void Refresh ()
	{
		// Before PlayGame, Refresh, FinishedLevel and Crash do nothing.
		if(Gameplay)
		{
			StartTimer = false;
			TimeToman = ConVarTimeDouble;
			guiText.text = null;
		}
	}

	public virtual void FinishedLevel ()
	{
		if(Gameplay)
		{
			StartTimer = false;
			TimeToman = ConVarTimeDouble;
			guiText.text = TimeToman.ToString();
		}
	}

	public virtual void Crash ()
	{
		if(Gameplay)
		{
			StartTimer = false;
			TimeToman = ConVarTimeDouble;
			guiText.text = TimeToman.ToString();
		}
	}

	public virtual void ResumePauseSession ()
	{
		// Not gated by Gameplay, so this restarts counting even before PlayGame.
		startTime = TimeToman;
		StartTimer = true;
	}

	public virtual void TexturePosition ()
	{
		if(Screen.width <=  480)
		{
			guiText.enabled = true;
		}
		else
		{
			guiText.enabled = false;
			Destroy(guiText.gameObject);
		}
		
		// Width 480 gives x = 4.8 * 25 = 120, and height 320 gives y = 320 - 12.8 = 307.2.
		float  xPos  = (Screen.width / 100.0f) * 25;
		float  yPos  = Screen.height - (Screen.height / 100.0f) * 4;
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPos;
		offset.y = yPos;
		guiText.pixelOffset = offset;
	}
}
