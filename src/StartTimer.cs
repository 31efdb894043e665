/*
 * Countdown overlay for screens 481 to 1024 pixels wide. On its first frame it posts PauseSession,
 * PauseAudio and StopSession, then counts down about five and a half seconds in a GUIText, showing
 * "GO" for the last second. When the count reaches zero it posts the resume and start
 * notifications, sets Time.timeScale to 1, clears the text and destroys its GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class StartTimer : MonoBehaviour
{
	private string str;
	private bool switchOnOff;
	private int teen;
	private float time;
	private float time2;
	private float timer;
	public StartTimer()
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
		// The deadline is absolute, but because time starts at 0 the first UpdateTime subtracts
		// Time.time, leaving about 5.5: at Time.time 2, timer is 7.5 here, then 5.5.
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
			Destroy(gameObject);
		}
	}
	public virtual void UpdateTime()
	{
		timer -= Time.time - time;
		time2 = Mathf.FloorToInt(timer);
		str = time2.ToString();
		GetComponent<GUIText>().text = str;
		// While timer is in (0, 1], "GO" replaces the number and PlayGame is posted on every such
		// frame.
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
		if( (Screen.width > 480) && (Screen.width <= 1024) )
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
