/*
 * Runs the touch button for bike 6 as a GUITexture that fades and slides in response to
 * notifications. On release it plays a click and posts "ButtonPressedBike" with 6. Start registers
 * the handlers, lays out the texture at its own screen spot and loads the saved choice. Each frame
 * Update handles touches, then the cooldown, then the fades, then Movement. msi, set by the
 * MoveBackBikeB6 and MoveAheadBikeB6 handlers, picks the fade direction and is the x a slide ends
 * at, while Count decides which way the slide goes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class GetItNow6Bike : MonoBehaviour
{
	private int  tap ;
	public Texture2D TextureGetItNow ;
	public Texture2D TextureGetItNow2 ;
	public Texture2D TextureInsufficient ;
	public Texture2D TextureInsufficient2 ;
	public Texture2D TextureEquipThis ;
	public Texture2D TextureEquipThis2 ;
	public  AudioClip ButtonClick ;
	private  float ButtonClickVolume ;
	private AudioSource ButtonClickSource ;
	/// <summary>
	/// Zero means hide; a positive value means show and is also the slide's target x. Negative
	/// values start no fade.
	/// </summary>
	private float  msi ;
	private  bool  fadeout ;
	private  bool  fadein ;
	private  bool  movementbool ;
	private  float  currentX ;
	private  int  targetIndex ;
	/// <summary>
	/// Starts at 1 and becomes targetIndex once a slide ends; Movement compares the two for
	/// direction.
	/// </summary>
	private  int  currentIndex ;
	private  bool  canPress ;
	private  bool  visible ;
	private  int  chosenBike ;
	private  int  boughtBike ;
	/// <summary>
	/// Cached purchase flag. GUI2SetUp refreshes it for an unchosen bike, and GUI2SetDown reads it
	/// as it stands.
	/// </summary>
	private  bool  CheckBought ;
	private  float  pressTimer ;

	public GetItNow6Bike()
	{
		ButtonClickVolume = 4f;
		
	}
	
	public virtual void  Start ()
	{
		guiTexture.enabled = true;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeB6");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeB6");
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
		// Must run before currentX is read, so the first slide starts at the laid-out x.
		TexturePosition();
		currentIndex = 1;
		msi = 0;
		currentX = guiTexture.pixelInset.x;
		canPress = true;
		visible = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingB");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2Set");
		chosenBike = 0;
		ButtonClickSource = (AudioSource) (gameObject.AddComponent(typeof(AudioSource)) as AudioSource);
		ButtonClickSource.loop = false;
		ButtonClickSource.playOnAwake = false;
		ButtonClickSource.clip = ButtonClick;
		ButtonClickSource.volume = ButtonClickVolume;
		GUI2SetCheck();
		GUI2SetUp();
		pressTimer = 0;
	}
	
	public virtual void  Update ()
	{
		int i;
		for (i = 0; i < Input.touchCount; i++)
		{
			Touch finger;
			finger = Input.GetTouch(i);
			// Up texture on touch start, pressed texture while a finger rests on the button. A
			// press needs the finger to lift over the texture.
			if (finger.phase == TouchPhase.Began && guiTexture.HitTest(finger.position) && canPress)
			{
				GUI2SetUp();
			}
			if (finger.phase == TouchPhase.Stationary && guiTexture.HitTest(finger.position) && canPress)
			{
				GUI2SetDown();
			}
			if (finger.phase == TouchPhase.Ended && guiTexture.HitTest(finger.position) && canPress)
			{
				tap ++;
				ButtonClickSource.Play(); // plays the sound-effect of the button clicking.
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedBike", 6);
				GUI2SetUp();
				// Blocks further presses, including other touches in this frame, until the
				// cooldown below passes.
				canPress = false;
			}
		}
		// Every path that clears canPress is undone here after one second, unless fading out has
		// disabled the texture.
		if (canPress == false)
		{
			pressTimer += Time.deltaTime;
			if (pressTimer >= 1f)
			{
				canPress = guiTexture.enabled;
				pressTimer = 0;
			}
		}
		// At 0.5 alpha per second, a fade from 0.5 to zero takes one second. The texture is then
		// disabled, so the cooldown leaves canPress false.
		if (fadeout == true)
		{
			if (guiTexture.color.a > 0)
			{
				Color fadingColor;
				fadingColor = guiTexture.color;
				fadingColor.a = guiTexture.color.a - (Time.deltaTime * 0.5f);
				guiTexture.color = fadingColor;
			}
			if (guiTexture.color.a <= 0)
			{
				fadeout = false;
				Color hiddenColor;
				hiddenColor = guiTexture.color;
				hiddenColor.a = 0;
				guiTexture.color = hiddenColor;
				guiTexture.enabled = false;
				canPress = false;
				visible = false;
			}
		}
		// The texture is clamped at 0.5 alpha, then movementbool is set so the slide begins only
		// after the fade-in ends.
		if (fadein == true)
		{
			if (guiTexture.color.a < 0.5f) 
			{
				Color risingColor;
				risingColor = guiTexture.color;
				risingColor.a = guiTexture.color.a + (Time.deltaTime * 0.5f);
				guiTexture.color = risingColor;
			}
			if (guiTexture.color.a >= 0.5f)
			{
				Color shownColor;
				shownColor = guiTexture.color;
				shownColor.a = 0.5f;
				guiTexture.color = shownColor;
				movementbool = true;
				fadein = false;
			}
		}
		
		if (movementbool == true)
		{
			Movement();
		}
	}
	
	/// <summary>
	/// A positive value on a hidden texture re-enables it at alpha zero. Because the texture is
	/// then enabled, the second check also sets a fade-in and cancels any fade-out. Zero fades out
	/// only while alpha remains.
	/// </summary>
	public virtual void MoveBackBikeB6 (Notification message)
	{
		const bool expected = true;
		msi = RuntimeServices.UnboxSingle(message.data);
		if (msi == 0)
		{
			if (guiTexture.color.a > 0)
			{
				fadeout = true;
				fadein = false;
			}
		}
		if (msi > 0)
		{
			if (!guiTexture.enabled)
			{
				guiTexture.enabled = true;
				Color color;
				color = guiTexture.color;
				color.a = 0;
				guiTexture.color = color;
				fadein = true;
				canPress = true;
				visible = true;
			}
			if (guiTexture.enabled == expected)
			{
				fadein = true;
				fadeout = false;
			}
		}
	}
	
	/// <summary>
	/// Same steps as MoveBackBikeB6; which way the texture moves depends on Count, not on this
	/// notification's name.
	/// </summary>
	public virtual void MoveAheadBikeB6 (Notification message)
	{
		const bool expected = true;
		msi = RuntimeServices.UnboxSingle(message.data);
		if (msi == 0)
		{
			if (guiTexture.color.a > 0)
			{
				fadeout = true;
				fadein = false;
			}
		}
		if (msi > 0)
		{
			if (!guiTexture.enabled)
			{
				guiTexture.enabled = true;
				Color color;
				color = guiTexture.color;
				color.a = 0;
				guiTexture.color = color;
				fadein = true;
				canPress = true;
				visible = true;
			}
			if (guiTexture.enabled == expected)
			{
				fadein = true;
				fadeout = false;
			}
		}
	}
	
	public virtual void Count (Notification message)
	{
		targetIndex = ((int) RuntimeServices.UnboxInt32(message.data));
	}
	
	/// <summary>
	/// Moves 250 pixels per second, left toward msi for a higher target index and right for a lower
	/// one, then snaps exactly to msi. Example: currentX 100, msi 350, target 1, current 2: after
	/// one second x is 350 and currentIndex is 1. If x is already past msi, it snaps at once.
	/// </summary>
	public virtual void  Movement ()
	{
		if (targetIndex > currentIndex)
		{
			if (currentX > msi)
			{
				Rect movingLeft;
				movingLeft = guiTexture.pixelInset;
				movingLeft.x = guiTexture.pixelInset.x - (Time.deltaTime * 250f);
				guiTexture.pixelInset = movingLeft;
				currentX = guiTexture.pixelInset.x;
				canPress = false;
			}
			if (currentX <= msi)
			{
				Rect arrivedLeft;
				arrivedLeft = guiTexture.pixelInset;
				arrivedLeft.x = msi;
				guiTexture.pixelInset = arrivedLeft;
				movementbool = false;
				currentX = msi;
				currentIndex = targetIndex;
				canPress = true;
			}
		}
		if (targetIndex < currentIndex)
		{
			if (currentX < msi)
			{
				Rect movingRight;
				movingRight = guiTexture.pixelInset;
				movingRight.x = guiTexture.pixelInset.x + (Time.deltaTime * 250f);
				guiTexture.pixelInset = movingRight;
				currentX = guiTexture.pixelInset.x;
				canPress = false;
			}
			if (currentX >= msi)
			{
				Rect arrivedRight;
				arrivedRight = guiTexture.pixelInset;
				arrivedRight.x = msi;
				guiTexture.pixelInset = arrivedRight;
				movementbool = false;
				currentX = msi;
				currentIndex = targetIndex;
				canPress = true;
			}
		}
		if (targetIndex == currentIndex)
		{
			movementbool = false;
		}
	}
	
	/// <summary>
	/// Same width, height and y as the bike 5 button, but x is measured from the right edge. At
	/// 1024 by 768: x = 1024 - (140 + 204.8) + 20.625 = 699.825, width 165.
	/// </summary>
	public virtual void  TexturePosition ()
	{
		Rect insetX;
		insetX = guiTexture.pixelInset;
		insetX.x = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f) + Screen.width / 100f * 16.113281f / 8;
		guiTexture.pixelInset = insetX;
		Rect insetY;
		insetY = guiTexture.pixelInset;
		insetY.y = Screen.height / 100f * 54.166668f;
		guiTexture.pixelInset = insetY;
		Rect insetWidth;
		insetWidth = guiTexture.pixelInset;
		insetWidth.width = Screen.width / 100f * 16.113281f;
		guiTexture.pixelInset = insetWidth;
		Rect insetHeight;
		insetHeight = guiTexture.pixelInset;
		insetHeight.height = Screen.height / 100f * 6.7382812f;
		guiTexture.pixelInset = insetHeight;
	}
	
	public virtual void  WorkingB ()
	{
		if (visible)
		{
			canPress = true;
		}
	}
	
	public virtual void  GUI2SetCheck ()
	{
		if (PlayerPrefs.HasKey("BikeChosen"))
		{
			chosenBike = PlayerPrefs.GetInt("BikeChosen");
		}
		if (!PlayerPrefs.HasKey("BikeChosen"))
		{
			chosenBike = 0;
		}
	}
	
	/// <summary>
	/// Only a stored Bike6 value of exactly 1 counts as bought; a missing key counts as not bought.
	/// </summary>
	public virtual void  GUI2SetCheckBought ()
	{
		if (PlayerPrefs.HasKey("Bike6"))
		{
			if (PlayerPrefs.GetInt("Bike6") == 1)
			{
				CheckBought = true;
			}
			if (PlayerPrefs.GetInt("Bike6") != 1)
			{
				CheckBought = false;
			}
		}
		if (!PlayerPrefs.HasKey("Bike6"))
		{
			CheckBought = false;
		}
	}
	
	public virtual void  GUI2Set (Notification message)
	{
		chosenBike = ((int) RuntimeServices.UnboxInt32(message.data));
		GUI2SetUp();
	}
	
	/// <summary>
	/// Bike 6 chosen shows TextureEquipThis. Otherwise the flag is re-read and selects
	/// TextureGetItNow or TextureInsufficient.
	/// </summary>
	public virtual void  GUI2SetUp ()
	{
		if (chosenBike == 6)
		{
			guiTexture.texture = TextureEquipThis;
		}
		if (chosenBike != 6)
		{
			GUI2SetCheckBought();
			if (CheckBought)
			{
				guiTexture.texture = TextureGetItNow;
			}
			if (!CheckBought)
			{
				guiTexture.texture = TextureInsufficient;
			}
		}
	}
	
	/// <summary>
	/// Uses CheckBought as last cached to pick the pressed texture.
	/// </summary>
	public virtual void  GUI2SetDown ()
	{
		if (chosenBike == 6)
		{
			guiTexture.texture = TextureEquipThis2;
		}
		if (chosenBike != 6)
		{
			if (CheckBought)
			{
				guiTexture.texture = TextureGetItNow2;
			}
			if (!CheckBought)
			{
				guiTexture.texture = TextureInsufficient2;
			}
		}
	}
	
	/// <summary>
	/// Only a value of 6 sets CheckBought, and it is never cleared here; GUI2SetUp later overwrites
	/// it from PlayerPrefs.
	/// </summary>
	public virtual void  BoughtBike (Notification message)
	{
		boughtBike = ((int) RuntimeServices.UnboxInt32(message.data));
		if (boughtBike == 6)
		{
			CheckBought = true;
		}
	}
}
