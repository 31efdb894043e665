/*
 * Countdown overlay for screens wider than 1024 pixels. On its first frame it posts PauseSession,
 * PauseAudio and StopSession, then counts about five and a half seconds down in a GUIText, ending
 * with "GO". At zero it posts ResumePauseSession, ResumeAudio, invisible, StartSession and
 * CheerMusic, restores Time.timeScale to 1 and clears the text, but keeps its GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class StartTimerBig : MonoBehaviour
{
	private string str;
	private bool switchOnOff;
	private int teen;
	private float time;
	private float time2;
	private float timer;
	public StartTimerBig()
	{
		switchOnOff = true;
		teen = 1;
	}
	public virtual void Main()
	{
	}
	public virtual void Start()
	{
		TexturePosition();
		teen = 1;
	}
	public virtual void Awake()
	{
		timer = Time.time + 5.5f;
	}
	public virtual void Update()
	{
		if( switchOnOff )
		{
			UpdateTime();
			if( teen == 1 )
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "PauseSession");
				NotificationCenter.DefaultCenter().PostNotification(this, "PauseAudio");
				NotificationCenter.DefaultCenter().PostNotification(this, "StopSession");
				teen = 2;
			}
		}
		// Afterwards teen is 1 and switchOnOff stays false, so neither branch runs again and the
		// object remains.
		if( (!switchOnOff) && (teen == 2) )
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "ResumePauseSession");
			NotificationCenter.DefaultCenter().PostNotification(this, "ResumeAudio");
			NotificationCenter.DefaultCenter().PostNotification(this, "invisible");
			Time.timeScale = 1;
			NotificationCenter.DefaultCenter().PostNotification(this, "StartSession");
			NotificationCenter.DefaultCenter().PostNotification(this, "CheerMusic");
			GetComponent<GUIText>().text = null;
			teen = 1;
		}
	}
	public virtual void UpdateTime()
	{
		timer -= Time.time - time;
		// FloorToInt turns 5.5 into 5, so the display runs 5 down to 1 and then shows "GO".
		time2 = Mathf.FloorToInt(timer);
		str = time2.ToString();
		GetComponent<GUIText>().text = str;
		if( timer <= 1 )
		{
			GetComponent<GUIText>().text = "GO";
			NotificationCenter.DefaultCenter().PostNotification(this, "PlayGame");
		}
		if( timer <= 0 )
		{
			switchOnOff = false;
		}
		time = Time.time;
	}
	public virtual void TexturePosition()
	{
		// Destroy is deferred to the end of the frame, so the offset below is still applied on
		// narrower screens.
		if( Screen.width > 1024 )
		{
			GetComponent<GUIText>().enabled = true;
		}
		else
		{
			GetComponent<GUIText>().enabled = false;
			Destroy(gameObject);
		}
		int x = Screen.width / 2;
		Vector2 pixelOffset = GetComponent<GUIText>().pixelOffset;
		pixelOffset.x = x;
		GetComponent<GUIText>().pixelOffset = pixelOffset;
		int y = Screen.height / 2;
		pixelOffset = GetComponent<GUIText>().pixelOffset;
		pixelOffset.y = y;
		GetComponent<GUIText>().pixelOffset = pixelOffset;
	}
}
