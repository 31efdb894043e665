/*
 * Counts elapsed seconds on screen, rounded to hundredths, on screens wider than 1024 pixels other
 * than 1136. StartSession starts the count and Reset zeroes it. After PlayGame, Refresh,
 * FinishedLevel and Crash stop the count and keep the last shown value in TimeToman.
 * ResumePauseSession continues counting from that value. BestTime and GiveQuarterlyTime post the
 * current value to other listeners.
 */
using UnityEngine;

[System.Serializable]
public class TimerBig : MonoBehaviour {

private string ConVarStr;

private float startTime;

private float ConVarTimeDouble;

private bool StartTimer;

private bool Gameplay;

private float TimeToman;



	public TimerBig ()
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
			// Rounds to two decimals: 3.14159 s becomes Round(314.159) = 314, then 3.14. ToString
			// drops trailing zeros, so 2.50 shows as 2.5.
			ConVarTimeDouble = (float)Mathf.Round((startTime) * 100);
			ConVarTimeDouble= (float)ConVarTimeDouble / 100;
			ConVarStr  = ConVarTimeDouble.ToString();
			guiText.text = ConVarStr;
		}
	}

	public virtual void BestTime ()
	{
		// ConVarStr stays null until the first counting frame, so BTime listeners receive null
		// before then.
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
		// Reset does not stop a running count, which carries on from zero.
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
		// Before PlayGame these notifications are ignored and counting continues.
		if(Gameplay)
		{
			StartTimer = false;
			TimeToman = ConVarTimeDouble;
			// Refresh blanks the text. FinishedLevel and Crash leave the stopped time showing.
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
		// ResumePauseSession is not gated by Gameplay. It restarts counting from the stored value,
		// or from zero after Reset.
		startTime = TimeToman;
		StartTimer = true;
	}

	public virtual void TexturePosition ()
	{
		if(Screen.width ==  1136)
		{
			guiText.enabled = false;
			Destroy(guiText.gameObject);
		}
		else
		{
			if(Screen.width > 1024)
			{
				guiText.enabled = true;
			}
			else
			{
				guiText.enabled = false;
				Destroy(guiText.gameObject);
			}
		}
		
		// Float division keeps fractions: width 2048 gives x = 409.6, and height 1536 gives y =
		// 1536 - 61.44 = 1474.56.
		float  xPos  = (Screen.width / 100.0f) * 20;
		float  yPos  = Screen.height - (Screen.height / 100.0f) * 4;
		Vector2 offset = guiText.pixelOffset;
		offset.x = xPos;
		offset.y = yPos;
		guiText.pixelOffset = offset;
	}
}
