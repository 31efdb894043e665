/*
 * A back-arrow button drawn with a GUITexture that reacts only when two conditions hold. flag2 is
 * set once a WorkingB notification carries an int of 2 or more, and flag is set one second after
 * BikeButtonPressedF starts a cooldown. Start clears all three flags, so the button stays inert
 * until both have happened. A completed tap posts GoBackBike and BikeButtonPressedB, disarms flag2
 * and restarts the cooldown through BikeButtonPressedF.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BackArrowBike : MonoBehaviour
{
	public AudioClip audioSelect;
	public Texture2D buttonTexture;
	public Texture2D buttonTexture2;
	private bool flag;
	private bool flag2;
	private bool flag4;
	private float ms;
	private AudioSource source;
	private int teen;
	private int teen2;
	private float volume;
	public BackArrowBike()
	{
		volume = 4;
	}
	public virtual void BikeButtonPressedF()
	{
		flag4 = true;
		flag = false;
	}
	public virtual void Main()
	{
	}
	public virtual void Start()
	{
		ms = 0;
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = buttonTexture;
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		source.loop = false;
		source.playOnAwake = false;
		source.clip = audioSelect;
		source.volume = volume;
		// Registers for the BikeButtonPressedF and WorkingB notifications, whose names match this
		// component's handler methods.
		NotificationCenter.DefaultCenter().AddObserver(this, "BikeButtonPressedF");
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingB");
		TexturePosition();
		flag = false;
		flag2 = false;
		flag4 = false;
	}
	public virtual void TexturePosition()
	{
		// Sizes are percentages of the screen; at 1024x768 this gives an 80x80 button at x=19,
		// y=525.
		float x = (Screen.width / 100f) * 1.8554688f;
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.x = x;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		float y = (Screen.height / 100f) * 68.359375f;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.y = y;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		float width = (Screen.width / 100f) * 7.8125f;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.width = width;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		float height = (Screen.height / 100f) * 10.416667f;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.height = height;
		GetComponent<GUITexture>().pixelInset = pixelInset;
	}
	public virtual void Update()
	{
		for( int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if( (touch.phase == TouchPhase.Began) && (GetComponent<GUITexture>().HitTest(touch.position)) && (flag) && (flag2) )
			{
				GetComponent<GUITexture>().texture = buttonTexture;
			}
			if( (touch.phase == TouchPhase.Stationary) && (GetComponent<GUITexture>().HitTest(touch.position)) && (flag) && (flag2) )
			{
				GetComponent<GUITexture>().texture = buttonTexture2;
			}
			// The select sound plays for any touch that ends over the button, even while it is
			// disarmed.
			if( (touch.phase == TouchPhase.Ended) && (GetComponent<GUITexture>().HitTest(touch.position)) )
			{
				if( (flag) && (flag2) )
				{
					teen++;
					GetComponent<GUITexture>().texture = buttonTexture;
					NotificationCenter.DefaultCenter().PostNotification(this, "GoBackBike");
					NotificationCenter.DefaultCenter().PostNotification(this, "BikeButtonPressedB");
					flag2 = false;
					BikeButtonPressedF();
				}
				source.Play();
			}
		}
		if( flag4 )
		{
			// Uses scaled delta time, so the one-second cooldown does not advance while
			// Time.timeScale is 0.
			ms += Time.deltaTime;
			if( ms >= 1 )
			{
				flag = true;
				flag4 = false;
				ms = 0;
			}
		}
	}
	public virtual void WorkingB( Notification che )
	{
		// Throws if data is not a boxed int.
		teen2 = RuntimeServices.UnboxInt32(che.data);
		// Values below 2 leave flag2 unchanged, so an earlier arming is not undone here.
		if( teen2 >= 2 )
		{
			flag2 = true;
		}
	}
}
