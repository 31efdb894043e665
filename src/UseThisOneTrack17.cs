/*
 * Runs one touch button for track 17, drawn with a GUITexture placed from the screen size. A move
 * message with a positive value fades it in to half alpha, then Movement slides it toward that
 * value at 250 pixels per second; a zero value fades it out and hides it. The button starts
 * locked. Locked, LockedA and LockedB unlock it once PlayerPrefs Track16 is 1 or a LockedA value
 * reaches 16. Until then they show HargeHitTrack, and touch handling and selection redraws stay
 * blocked. A finished touch plays the Weiter clip and posts ButtonPressedTrack with 17.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(GUITexture))]
public class UseThisOneTrack17 : MonoBehaviour
{

	
	private int H;
	public Texture2D NomalTrack;
	public Texture2D DownTrack;
	public Texture2D StrikeNormalTrack;
	public Texture2D StrikeTrack;
	public Texture2D HargeNormalTrack; 	
	public Texture2D HargeDownTrack; 	
	public Texture2D HargeHitTrack; 
	public AudioClip Weiter;
	private float LautSpielen = 4.0f;
	private AudioSource sound;
	/// <summary>
	/// A keeps the last move value. Zero hides the button; a positive value shows it and is also
	/// the x target for Movement.
	/// </summary>
	private float A;
	/// <summary>
	/// MB fades in and MA fades out. Update clears each one once its alpha limit is hit.
	/// </summary>
	private bool MB=false;
	private bool MA=false;
	/// <summary>
	/// C tracks pixelInset.x so Movement can compare it with A.
	/// </summary>
	private float C;
	/// <summary>
	/// Whether TargetCount is above or below SetCount decides the slide direction; once the slide
	/// settles, SetCount takes TargetCount.
	/// </summary>
	private int TargetCount;
	private int SetCount;
	/// <summary>
	/// PosCheck becomes true when the fade-in completes, and false when the slide ends or the
	/// button fades out.
	/// </summary>
	private bool PosCheck = false;
	private bool Working = false;
	/// <summary>
	/// Set by the move handlers when they show the button; WorkingT needs it before it restores
	/// Working.
	/// </summary>
	private bool WorkingTrack = false;
	private int h;

	
	public virtual void Start()
	{
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter ().AddObserver (this, "MoveBackTrackB17");
		NotificationCenter.DefaultCenter ().AddObserver (this, "MoveAheadTrackB17");
		NotificationCenter.DefaultCenter ().AddObserver (this, "CountT");
			
		// This must come before C is read, so C starts at the computed x.
		TexturePosition();
		
		SetCount = 1;
		
		
		
		A = 0;
		
		C = guiTexture.pixelInset.x;
		
		Working = false;
		// Starting locked keeps touches inert until Locked below decides.
		Locked2 = true;
		WorkingTrack = false;
		NotificationCenter.DefaultCenter ().AddObserver (this, "WorkingT");
		
		
		
		NotificationCenter.DefaultCenter ().AddObserver (this, "GUI2SetTrack");
		SetIDButton = 0;
		
		
		sound = (AudioSource)gameObject.AddComponent(typeof(AudioSource));		  
		sound.loop = false;
		sound.playOnAwake = false;
		sound.clip = Weiter;
		sound.volume = LautSpielen;
		
		// The selection must be loaded before Locked may call GUI2SetUp.
		GUI2SetCheck();
		NotificationCenter.DefaultCenter ().AddObserver (this, "LockedA");
		NotificationCenter.DefaultCenter ().AddObserver (this, "LockedB");
		Locked();
	}
	
  	// Update is called once per frame
	public virtual void Update()
	{	
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch FingerTouch = Input.GetTouch(i);
			// Began redraws the up texture and refreshes TrackBought, which the Stationary branch
			// then uses.
			if (FingerTouch.phase == TouchPhase.Began && guiTexture.HitTest(FingerTouch.position) && Working && !Locked2)
				GUI2SetUp();
			if (FingerTouch.phase == TouchPhase.Stationary && guiTexture.HitTest(FingerTouch.position) && Working && !Locked2)
				GUI2SetDown();
			
			// A release over an unlocked, working button plays the click, posts 17 and redraws the
			// up texture.
			if (FingerTouch.phase == TouchPhase.Ended && guiTexture.HitTest(FingerTouch.position) && Working && !Locked2)
			{
				H++;
				sound.Play();
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 17);
				
				GUI2SetUp();
			}
			i++;
				}
		// Alpha falls by 0.5 per second. At 0 the texture is disabled, touches stop and any slide
		// is dropped.
		if (MA)
			{
				if (guiTexture.color.a > 0)
				{
					float fadeoutspeed = 0.5f * Time.deltaTime;
					Color color = guiTexture.color;
					color.a-= fadeoutspeed;
					guiTexture.color = color;
				}
				else if (guiTexture.color.a <= 0)
				{
					MA = false;
					float b = 0;
					Color c = guiTexture.color;
					float fg;
					fg = b;
					c.a = fg;
					guiTexture.color = c;
					guiTexture.enabled = false;
					Working = false;
					PosCheck = false;
				}

				
			}

			// Reaching alpha 0.5 clamps it and sets PosCheck, so Movement starts in that same
			// frame.
			if (MB)
			{
				if (guiTexture.color.a < 0.5f)
				{
					float fadespeed = 0.5f * Time.deltaTime;
					Color color1 = guiTexture.color;
					color1.a += fadespeed;
					guiTexture.color = color1;
				}
				else if (guiTexture.color.a >= 0.5f)
				{
					float g = 0.5f;
					Color h = guiTexture.color;
					float fh;
					fh = g;
					h.a = fh;
					guiTexture.color = h;
					
					PosCheck = true;
					MB = false;
				}
			}
				if (PosCheck)
					Movement();
	}
	
	/// <summary>
	/// Null data converts to 0 and hides the button. A positive value on a hidden button resets
	/// alpha to 0 and fades it in. On a visible button it cancels the fade-out; the fade-in
	/// finishes next frame and the slide to the new A begins. Negative values only change A.
	/// </summary>
	public virtual void MoveBackTrackB17(Notification har)
	{
		bool on = true;
		A = System.Convert.ToSingle(har.data);
		
		if (A == 0)
		{
			
			if (guiTexture.color.a > 0)
			{
				MA = true;
				MB = false;
			}
		}
		
		else if (A > 0)
		{
			if (guiTexture.enabled == false)
			{
				guiTexture.enabled = true; 
				float f = 0;
				Color c = guiTexture.color;
				
				
				
				float fg;
				fg = f;
				c.a = fg;
				guiTexture.color = c;
				
				
				
				
				
				MB = true;
				Working = true;				
				WorkingTrack = true;
			 }
			 
			 else if (guiTexture.enabled == on)
			 {
			 	MB = true;
			 	MA = false;
			 }
			 
			 
		}
	}

	/// <summary>
	/// Same logic as MoveBackTrackB17; CountT decides the direction, not which handler ran.
	/// </summary>
	public virtual void MoveAheadTrackB17(Notification st)
	{
		bool on = true;
		A = System.Convert.ToSingle(st.data);
		if (A == 0)
		{
			
			if (guiTexture.color.a > 0)
			{
				MA = true;
				MB = false;
			}
		}
		
		else if (A > 0)
		{
			if (guiTexture.enabled == false)
			{
				guiTexture.enabled = true; 
				float f = 0;
				Color c = guiTexture.color;
				
				
				
				float fg;
				fg = f;
				c.a = fg;
				guiTexture.color = c;
				
				
				
				
				
				MB = true;
				Working = true;
				WorkingTrack = true;
			 }
			 else if (guiTexture.enabled == on)
			 {
			 	MB = true;
			 	MA = false;
			 }
			 
		}
	}

	/// <summary>
	/// Only stores the count; the slide waits for a completed fade-in.
	/// </summary>
	public virtual void CountT(Notification hanes)
	{
		TargetCount = System.Convert.ToInt32(hanes.data);
	}

	/// <summary>
	/// Moves left at 250 pixels per second while TargetCount exceeds SetCount, and right while it
	/// is smaller, until x reaches A. It then snaps to A and accepts TargetCount. Example: C=400,
	/// A=600, deltaTime 0.02 with a smaller TargetCount gives 5 pixels per frame and settles after
	/// 40 frames.
	/// </summary>
	public virtual void Movement()
{
	if (TargetCount > SetCount){
		if (C > A){
			Rect inset = guiTexture.pixelInset;
			inset.x = guiTexture.pixelInset.x - Time.deltaTime * 250 ;
			guiTexture.pixelInset = inset;
			C = guiTexture.pixelInset.x;
			// Touches stay off until the slide settles.
			Working = false;
		}
		else if (C <= A){
			Rect target = guiTexture.pixelInset;
			target.x = A;
			guiTexture.pixelInset = target;
			PosCheck = false;
			C = A;
			SetCount = TargetCount;
			Working = true;
		}
	}
	else if (TargetCount < SetCount){
		if (C < A){
			Rect inset = guiTexture.pixelInset;
			inset.x = guiTexture.pixelInset.x + Time.deltaTime * 250 ;
			guiTexture.pixelInset = inset;
			C = guiTexture.pixelInset.x;
			Working = false;
		}
		else if (C >= A){
			Rect target = guiTexture.pixelInset;
			target.x = A;
			guiTexture.pixelInset = target;
			PosCheck = false;
			C = A;
			SetCount = TargetCount;
			Working = true;
		}
	}
	else if (TargetCount == SetCount){
		// With equal counts no slide is needed.
		PosCheck = false;
	}
	
}

//--------------Texture position------------

public virtual void TexturePosition()
{
	// For a 1024x768 screen this gives x ≈ 699.8, y = 108, width ≈ 165 and height ≈ 51.75.
	float fd = Screen.width - (Screen.width/100f * 13.671875f + Screen.width/100f * 20f) + Screen.width/100f * 16.113281f/8f;
	Rect fe = guiTexture.pixelInset;
	float mnb;
	mnb = fd;
	fe.x = mnb;
	guiTexture.pixelInset = fe;
	
	float ff = Screen.height/100f * 14.0625f;
	Rect jkl = guiTexture.pixelInset;
	float ghj;
	ghj = ff;
	jkl.y = ghj;
	guiTexture.pixelInset = jkl;
	
	float gf = Screen.width/100f * 16.113281f;
	Rect nbv = guiTexture.pixelInset;
	float uzt;
	uzt = gf;
	nbv.width = uzt;
	guiTexture.pixelInset = nbv;
	
	float kl = (Screen.height/100f) * 6.7382812f;
	Rect yxc = guiTexture.pixelInset;
	float deg;
	deg = kl;
	yxc.height = deg;
	guiTexture.pixelInset = yxc;
}

//---------------Working Track---------------

public virtual void WorkingT()
{
	// Needs a move message to have shown the button at least once.
	if (WorkingTrack)
		this.Working = true;
}

//------------------GUI2 Position Check------------
	public virtual void GUI2SetCheck()
	{
		// Without the key the selection is 0, which is not 17.
		if (PlayerPrefs.HasKey("TrackSelected"))
		{
			SetIDButton = PlayerPrefs.GetInt("TrackSelected");
		}
		else if (!PlayerPrefs.HasKey("TrackSelected"))
		{
			SetIDButton = 0;
		}
	}

private int TrackLocked;
private bool Locked2;

/// <summary>
/// A value of 16 or more unlocks the button and redraws it. Anything lower shows HargeHitTrack and
/// sets Locked2, blocking touches and selection redraws.
/// </summary>
public virtual void LockedA(Notification bc)
{
	TrackLocked = System.Convert.ToInt32(bc.data);
	if (TrackLocked >= 16)
	{
		Locked2 = false;
		GUI2SetUp();
	}
	else
	{
		guiTexture.texture = HargeHitTrack;
		Locked2 = true;
	}
}

/// <summary>
/// Takes no argument and decides from PlayerPrefs Track16 alone; only a value of 1 unlocks.
/// </summary>
public virtual void LockedB()
{
	if (PlayerPrefs.GetInt("Track16") == 1)
	{
		Locked2 = false;
		GUI2SetUp();
	}
	else
	{
		guiTexture.texture = HargeHitTrack;
		Locked2 = true;
	}
}


/// <summary>
/// Runs once from Start so the stored Track16 state sets the first texture and lock.
/// </summary>
public virtual void Locked()
{
	if (PlayerPrefs.GetInt("Track16") == 1)
	{
		Locked2 = false;
		GUI2SetUp();
	}
	else
	{
		guiTexture.texture = HargeHitTrack;
		Locked2 = true;
	}
}

	private bool TrackBought;	
	/// <summary>
	/// A missing key and any value other than 1 both mean not bought.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if (PlayerPrefs.HasKey("Track17"))
		{
			if (PlayerPrefs.GetInt("Track17") == 1)
			TrackBought=true;
			else if (PlayerPrefs.GetInt("Track17") != 1)
			TrackBought = false;
		}
		else if (!PlayerPrefs.HasKey("Track17")){
			TrackBought = false;
		}
	}
	

private int SetIDButton;
	public virtual void GUI2SetTrack(Notification TestObjectButton)
	{
		// A locked button keeps its padlock until it unlocks.
		SetIDButton = System.Convert.ToInt32(TestObjectButton.data);
		if (!Locked2){
			GUI2SetUp();
		}
	}
	
	public virtual void GUI2SetUp()
	{
		// Being the selected track overrides the bought state.
		if (SetIDButton == 17)
			guiTexture.texture = HargeNormalTrack;
		else{
			GUI2SetCheckBought();
			if (TrackBought)
				guiTexture.texture = NomalTrack;
			else if (!TrackBought)
				guiTexture.texture = StrikeNormalTrack;
		}
	}
	
	/// <summary>
	/// Reads TrackBought as last set by GUI2SetUp or BoughtTrack.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if (SetIDButton == 17)
			guiTexture.texture = HargeDownTrack;
		else if(TrackBought)
			guiTexture.texture = DownTrack;
		else if(!TrackBought)
			guiTexture.texture = StrikeTrack;
	}
	
	/// <summary>
	/// Sets the flag without redrawing. The next GUI2SetUp reads PlayerPrefs Track17 again and
	/// replaces it.
	/// </summary>
	public virtual void BoughtTrack(Notification StTestObjektButton)
	{
		h = System.Convert.ToInt32(StTestObjektButton.data);
		if (h == 17)
			TrackBought= true;
		
	}
}
