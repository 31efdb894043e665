/*
 * Runs one touch button for track 16, drawn with a GUITexture that sizes and places itself from
 * the screen size. NotificationCenter messages drive it: a move message with a positive value
 * fades it in to half alpha, and Movement then slides it sideways toward that value, while a zero
 * value fades it out and hides it. Touches act only while Working is true and Locked2 is false. A
 * finished touch plays the Weiter clip and posts ButtonPressedTrack with 16. The texture shows
 * whether 16 is the stored selection and whether PlayerPrefs marks Track16 as bought.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(GUITexture))]
public class UseThisOneTrack16 : MonoBehaviour
{

	private int H;
	public Texture2D Normal;
	public Texture2D Down;
	public Texture2D StrikeNormal;
	public Texture2D Strike;
	public Texture2D HargeNormal; 
	public Texture2D HargeDown; 
	public Texture2D HargeHit; 
	public AudioClip Weiter;
	private float LautSpielen = 4.0f;
	private AudioSource sound;
	/// <summary>
	/// A keeps the last move value. Zero means hide; a positive value both shows the button and is
	/// the x target for Movement.
	/// </summary>
	private float A;
	/// <summary>
	/// MB drives the fade-in and MA the fade-out. Update clears each one when its alpha limit is
	/// reached.
	/// </summary>
	private bool MB=false;
	private bool MA=false;
	/// <summary>
	/// C mirrors the current pixelInset.x, so Movement can compare it with A.
	/// </summary>
	private float C;
	/// <summary>
	/// TargetCount comes from CountT, and SetCount is the count the button last settled at;
	/// comparing them picks the slide direction.
	/// </summary>
	private int TargetCount;
	private int SetCount;
	private bool PosCheck = false;
	/// <summary>
	/// Working is false while the button slides or is hidden. WorkingTrack records that a move
	/// message has shown the button, which WorkingT requires.
	/// </summary>
	private bool Working = false;
	private bool WorkingTrack = false;
	private int h;
	
	
	public virtual void Start()
	{
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter ().AddObserver (this, "MoveBackTrackB16");
		NotificationCenter.DefaultCenter ().AddObserver (this, "MoveAheadTrackB16");
		NotificationCenter.DefaultCenter ().AddObserver (this, "CountT");
		
		// TexturePosition must run before C is read, so C starts at the computed x rather than the
		// inset set in the editor.
		TexturePosition();
		
		// SetCount starts at 1, so a count of 1 from CountT means no slide.
		SetCount = 1;
		
		
	
		A = 0;
		
		C = guiTexture.pixelInset.x;
		
		Working = false;
		// Every assignment to Locked2 in this class is false, so touches here are gated only by
		// Working.
		Locked2 = false;
		WorkingTrack = false;
		NotificationCenter.DefaultCenter ().AddObserver (this, "WorkingT");
		
		
		
		NotificationCenter.DefaultCenter ().AddObserver (this, "GUI2SetTrack");
		SetIDButton = 0;
		
		
		sound = (AudioSource)gameObject.AddComponent(typeof(AudioSource));		  
		sound.loop = false;
		sound.playOnAwake = false;
		sound.clip = Weiter;
		sound.volume = LautSpielen;
		
		// Loading the stored selection first lets the GUI2SetUp call inside Locked pick the right
		// texture.
		GUI2SetCheck();
		Locked();

	}
	
  	// Update is called once per frame
	public virtual void Update()
	{	
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch FingerTouch = Input.GetTouch(i);
			// Began restores the up texture. GUI2SetUp also refreshes TrackBought, which
			// GUI2SetDown then reads for the held texture.
			if (FingerTouch.phase == TouchPhase.Began && guiTexture.HitTest(FingerTouch.position) && Working && !Locked2)
				GUI2SetUp();
			if (FingerTouch.phase == TouchPhase.Stationary && guiTexture.HitTest(FingerTouch.position) && Working && !Locked2)
				GUI2SetDown();
			
			// A release over the button counts as the press: it plays the click, posts
			// ButtonPressedTrack with 16 and redraws the up texture.
			if (FingerTouch.phase == TouchPhase.Ended && guiTexture.HitTest(FingerTouch.position) && Working && !Locked2)
			{
				H++;
				sound.Play();
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 16);
				
				GUI2SetUp();
			}
			i++;
				}
		// Alpha drops by 0.5 per second, so going from 0.5 to 0 takes about one second. At that
		// point the texture is disabled and any pending slide is dropped.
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

			// When alpha reaches 0.5 it is clamped there and PosCheck starts the slide. Because
			// PosCheck is checked below, Movement runs in that same frame.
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
	/// Convert.ToSingle turns null data into 0, which hides the button. A positive value on a
	/// hidden button resets alpha to 0 and fades it in. On a visible button it cancels any
	/// fade-out; at alpha 0.5 the fade-in completes next frame and the slide toward the new A
	/// begins. A negative value only overwrites A.
	/// </summary>
	public virtual void MoveBackTrackB16(Notification har)
	{
		bool on = true;
		A = System.Convert.ToSingle(har.data);
		
		if (A == 0)
		{
			
			if (guiTexture.color.a > 0)
			{
				MB = false;
				MA = true;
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
	/// Behaves the same as MoveBackTrackB16. The slide direction comes from the CountT value, not
	/// from which handler ran.
	/// </summary>
	public virtual void MoveAheadTrackB16(Notification st)
	{
		bool on = true;
		A = System.Convert.ToSingle(st.data);
		if (A == 0)
		{
			
			if (guiTexture.color.a > 0)
			{
				MB = false;
				MA = true;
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
	/// Only stores the count; a slide waits for the next completed fade-in.
	/// </summary>
	public virtual void CountT(Notification Hase)
	{
		TargetCount = System.Convert.ToInt32(Hase.data);
	}
	
	/// <summary>
	/// Moves 250 pixels per second toward A: left while TargetCount exceeds SetCount, right while
	/// it is smaller. It then snaps x to A and accepts TargetCount. Example: C=500, A=300 and
	/// deltaTime 0.02 give 5 pixels per frame, so it settles after 40 frames. If A already lies
	/// past C in the chosen direction, the first call snaps straight to A.
	/// </summary>
	public virtual void Movement()
{
	if (TargetCount > SetCount){
		if (C > A){
			Rect inset = guiTexture.pixelInset;
			inset.x = guiTexture.pixelInset.x - Time.deltaTime * 250 ;
			guiTexture.pixelInset = inset;
			C = guiTexture.pixelInset.x;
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
		// With equal counts there is nothing to move, so the request is dropped.
		PosCheck = false;
	}
	
}

//--------------Texture position------------

public virtual void TexturePosition()
{
	// Every inset value is a fraction of the screen size. On a 1024x768 screen: x = 1024 - (140 +
	// 204.8) + 165/8 ≈ 699.8, y = 108, width ≈ 165, height ≈ 51.75.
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
	if (WorkingTrack)
		this.Working = true;
}

//------------------GUI2 Position Check------------
	public virtual void GUI2SetCheck()
	{
		// Without the key the selection is 0, which matches no track id here.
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
/// Whether or not the value reaches 15, Locked2 stays false; only the texture differs.
/// </summary>
public virtual void LockedA(Notification bce)
{
	TrackLocked = System.Convert.ToInt32(bce.data);
	if (TrackLocked >= 15)
	{
		Locked2 = false;
		GUI2SetUp();
	}
	else
	{
		guiTexture.texture = HargeHit;
		Locked2 = false;
	}
}

public virtual void LockedB()
{
	if (PlayerPrefs.GetInt("Track15") == 1)
	{
		Locked2 = false;
		GUI2SetUp();
	}
	else
	{
		guiTexture.texture = HargeHit;
		Locked2 = false;
	}
}

/// <summary>
/// Both branches unlock the button and show the up texture, so Track15 makes no difference here.
/// </summary>
public virtual void Locked()
{
	if (PlayerPrefs.GetInt("Track15") == 1)
	{
		Locked2 = false;
		GUI2SetUp();
	}
	else
	{
		Locked2 = false;
		GUI2SetUp();
	}
}

	private bool TrackBought;	
	/// <summary>
	/// A missing key and any value other than 1 both count as not bought.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if (PlayerPrefs.HasKey("Track16"))
		{
			if (PlayerPrefs.GetInt("Track16") == 1)
			TrackBought=true;
			else if (PlayerPrefs.GetInt("Track16") != 1)
			TrackBought = false;
		}
		else if (!PlayerPrefs.HasKey("Track16")){
			TrackBought = false;
		}
	}
	

private int SetIDButton;
	public virtual void GUI2SetTrack(Notification TestObjectButton)
	{
		
		SetIDButton = System.Convert.ToInt32(TestObjectButton.data);
		if (!Locked2){
			GUI2SetUp();
		}
	}
	
	public virtual void GUI2SetUp()
	{
		// Being the selected track overrides the bought state.
		if (SetIDButton == 16)
			guiTexture.texture = HargeNormal;
		else{
			GUI2SetCheckBought();
			if (TrackBought)
				guiTexture.texture = Normal;
			else if (!TrackBought)
				guiTexture.texture = StrikeNormal;
		}
	}
	
	/// <summary>
	/// Reads TrackBought as last set, without reading PlayerPrefs again.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if (SetIDButton == 16)
			guiTexture.texture = HargeDown;
		else if(TrackBought)
			guiTexture.texture = Down;
		else if(!TrackBought)
			guiTexture.texture = Strike;
	}
	
	
	
	/// <summary>
	/// Sets the flag without redrawing. The next GUI2SetUp reads PlayerPrefs again and replaces it.
	/// </summary>
	public virtual void BoughtTrack(Notification StTestObjektButton)
	{
		h = System.Convert.ToInt32(StTestObjektButton.data);
		if (h == 16)
			TrackBought= true;
		
	}
}
