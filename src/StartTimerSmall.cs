/*
 * Countdown overlay kept only on screens at most 480 pixels wide. Its first Update posts
 * PauseSession, PauseAudio and StopSession, then each frame UpdateTime counts about five and a
 * half seconds down in a GUIText. Once the count passes zero it posts the resume, start and cheer
 * notifications, sets Time.timeScale to 1 and clears the text, leaving the object in place.
 */
using System;
using UnityEngine;

[Serializable]
public class StartTimerSmall : MonoBehaviour
{
	private string str;
	private bool switchOnOff;
	private int teen;
	private float time;
	private float time2;
	private float timer;
	public StartTimerSmall()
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
		// teen is reset after TexturePosition, which may already have queued this object's
		// destruction on wider screens.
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
		// Subtracts the time elapsed since the previous call, so the countdown follows Time.time
		// rather than frame count.
		timer -= Time.time - time;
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
		// Wider screens destroy the object at the end of the frame; the centring below still runs
		// first.
		if( Screen.width > 480 )
		{
			GetComponent<GUIText>().enabled = false;
			Destroy(gameObject);
		}
		else
		{
			GetComponent<GUIText>().enabled = true;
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
