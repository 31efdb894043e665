/*
 * Buy-or-select button for the fifth track in a sliding row of track buttons. It starts hidden and
 * locked. Notifications fade it in or out, slide it to a target x, report the selected track and
 * unlock it once track 4 is owned. While it is unlocked and clickable, a release posts
 * ButtonPressedTrack with 5, and the texture shows whether track 5 is selected, bought or still
 * for sale. While it is locked and visible, a touch posts LockedGUIV instead.
 */
using UnityEngine;
[RequireComponent(typeof(GUITexture))]
public class GetItNow5Track : MonoBehaviour
{
	private int btnCount;
	public Texture2D unPressedButtonSprite;
	public Texture2D PressedButtonSprite;
	public Texture2D selectedSprite;
	public Texture2D selected2Sprite;
	public Texture2D purchaseSprite;
	public Texture2D LockedSprite;

	public Texture2D ConfirmPressedSprite;
	public AudioClip clickSFX;
	private float clickVolume=4.0f;
	private AudioSource clickAudio;
	private float TimeT;
	private bool offScreen;
	private bool onScreen;
	private bool clicked;
	private float xPix;
	private int switchCount;
	private int nx;
	private bool clickable;
	private bool locked;
	private bool visible;
	private int selected;
	private int pBought;
	private bool pressBought;
	private int pandaBought;
	
	public virtual void Start ()
	{
			
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this,"MoveBackTrackB5");
		NotificationCenter.DefaultCenter().AddObserver(this,"MoveAheadTrackB5");
		NotificationCenter.DefaultCenter().AddObserver(this,"CountT");
		TexturePosition();
		nx=1;
		TimeT = 0;
		// xPix mirrors the current inset x and is what Movement compares with the target, so it is
		// read after TexturePosition has placed the button.
		xPix = guiTexture.pixelInset.x;
		clickable=false;
		locked=true;
		visible=false;
		NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this,"GUI2SetTrack");
		selected=0;
		clickAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		clickAudio.loop = false;
		clickAudio.playOnAwake = false;
		clickAudio.clip = clickSFX;
		clickAudio.volume= clickVolume;
		GUI2SetCheck();
		NotificationCenter.DefaultCenter().AddObserver(this,"LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this,"LockedB");
		Locked();
	}
	public virtual void Update ()
	{
		for(int i=0;i<Input.touchCount;++i){
			Touch touch=Input.GetTouch(i);
			if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){
				// locked stays true until track 4 is had, so track 5 stays locked.
				if(clickable && !locked){
					GUI2SetUp();
				}
				else if (locked && visible){
					NotificationCenter.DefaultCenter().PostNotification(this,"LockedGUIV");
					clickAudio.Play();
				}
			}
			if(touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position)){
				if(clickable && !locked){
					GUI2SetDown();
				}
				else if (locked && visible){
					NotificationCenter.DefaultCenter().PostNotification(this,"LockedGUIV");
				}
			}
			// This if has no braces, so only the nested check below belongs to it.
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				if(clickable && !locked){
					btnCount++;
					clickAudio.Play();
					NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",5);
					GUI2SetUp();
				}
		}
			// Fade-out takes priority, so a pending fade-in waits while offScreen is set. Alpha
			// drops by 0.5 per second, and at zero the button is disabled and stops taking
			// touches.
			if (offScreen) {
				if (guiTexture.color.a > 0) {
					Color c = guiTexture.color; c.a=guiTexture.color.a-Time.deltaTime*0.5f; guiTexture.color = c;
				} else if (guiTexture.color.a <= 0) {
					offScreen=false;
					Color c = guiTexture.color; c.a=0; guiTexture.color = c;
					guiTexture.enabled=false;
					clickable=false;
					visible=false;
				}
			}  else if (onScreen) {
				// Fade-in stops at alpha 0.5, so starting from 0 it takes one second. Reaching it
				// sets clicked, which starts the slide in Movement.
				if (guiTexture.color.a < 0.5f) {
						Color c = guiTexture.color; c.a=guiTexture.color.a+Time.deltaTime*0.5f; guiTexture.color = c;
				}else if (guiTexture.color.a >= 0.5f) {
				Color c = guiTexture.color; c.a=0.5f; guiTexture.color = c;
				clicked=true;
				onScreen=false;
			}
		}

		if (clicked) {
			Movement();
		}
	}
	public virtual void MoveBackTrackB5 (Notification info)
	{
		// data carries the target x; 0 means hide, any positive value means show and slide there.
		TimeT=System.Convert.ToSingle(info.data);
		if(TimeT == 0){
			if(guiTexture.color.a > 0)
				offScreen=true;
		}
		else if(TimeT > 0){
			// A hidden button restarts from alpha 0. A shown one only cancels a fade-out and
			// reruns the fade-in, which again leads to a slide.
			if(guiTexture.enabled == false){
				guiTexture.enabled=true;
				Color c = guiTexture.color; c.a=0; guiTexture.color = c;
				onScreen=true;
				clickable=true;
				visible=true;
			}
			else if(guiTexture.enabled == true){
				onScreen=true;
				offScreen = false;
			}
		}
	}
	/// <summary>
	/// Same handling as MoveBackTrackB5. The direction of travel comes from CountT, not from which
	/// handler ran.
	/// </summary>
	public virtual void MoveAheadTrackB5 (Notification info)
	{
		TimeT=System.Convert.ToSingle(info.data);
		if(TimeT == 0){
			if(guiTexture.color.a > 0)
				offScreen=true;
		}
		else if(TimeT > 0){
			
			if(guiTexture.enabled == false){
				guiTexture.enabled=true;
				Color c = guiTexture.color; c.a=0; guiTexture.color = c;
				onScreen=true;
				clickable=true;
				visible=true;
			}
			else if(guiTexture.enabled == true){
				onScreen=true;
				offScreen = false;
			}
		}
	}

	public virtual void CountT (Notification info)		{
		// Stored for Movement, which compares it with nx, the count at which the last slide
		// finished.
		switchCount = System.Convert.ToInt32(info.data);
		
	
	}
	public virtual void Movement ()
	{
	
		// A higher count slides left and a lower one slides right, both at 250 px per second, and
		// the button stays unclickable until it snaps onto TimeT. Example: going from x 600 to 400
		// takes 0.8 seconds, about 4.2 px per frame at 60 fps.
		if(switchCount > nx)
			{
			if(xPix > TimeT){
				xPix=guiTexture.pixelInset.x-Time.deltaTime*250;
				Rect i = guiTexture.pixelInset; i.x = xPix; guiTexture.pixelInset = i;
				xPix=guiTexture.pixelInset.x;
				clickable=false;
			}
				else if(xPix <= TimeT){
				float pos2x=TimeT;
				Rect i = guiTexture.pixelInset; i.x = pos2x; guiTexture.pixelInset = i;
				clicked=false;
				xPix=TimeT;
				nx=switchCount;
				clickable=true;
			}
		}
		else if(switchCount < nx)
			{
			if(xPix < TimeT){
				xPix=guiTexture.pixelInset.x+Time.deltaTime*250;
				Rect i = guiTexture.pixelInset; i.x = xPix; guiTexture.pixelInset = i;
				xPix=guiTexture.pixelInset.x;
				clickable=false;
			}
				else if(xPix >= TimeT){
				float pos2x=TimeT;
				Rect i = guiTexture.pixelInset; i.x = pos2x; guiTexture.pixelInset = i;
				clicked=false;
				xPix=TimeT;
				nx=switchCount;
				clickable=true;
			}
		}
		else if(switchCount == nx)
			clicked=false;
}
	public virtual void TexturePosition ()
	{
			// At 1024x768 this gives x = 1024 - (140 + 204.8) + 165/8 = 699.8, y 108, and a
			// 165x51.75 button.
			float pos2x=Screen.width-((((Screen.width)/100f)*13.671875f)+(((Screen.width)/100f)*20f))+((((Screen.width)/100f)*16.113281f)/8f);
			
			Rect i = guiTexture.pixelInset;
			i.x = pos2x;
			guiTexture.pixelInset = i;
			
			float pos2y=((Screen.height)/100f)*14.0625f;
			
			Rect j = guiTexture.pixelInset;
			j.y = pos2y;
			guiTexture.pixelInset = j;
			
			float scl2w=((Screen.width)/100f)*16.113281f;
			
			Rect l = guiTexture.pixelInset;
			l.width = scl2w;
			guiTexture.pixelInset = l;
			
			float scl2h=((Screen.height)/100f)*6.7382812f;
			
			Rect m = guiTexture.pixelInset;
			m.height = scl2h;
			guiTexture.pixelInset = m;
	}
	/// <summary>
	/// Takes no data, unlike the WorkingT handlers of the arrows. It only re-enables touches on a
	/// button that is already visible.
	/// </summary>
	public virtual void WorkingT ()
	{
			if(visible)
				clickable=true;
	
		
	}
	public virtual void GUI2SetCheck ()
	{
		// selected stays 0 when nothing is saved, which matches no track, so GUI2SetUp falls
		// through to the bought check.
		if(PlayerPrefs.HasKey("TrackSelected"))
			selected=PlayerPrefs.GetInt("TrackSelected");
		else if(!PlayerPrefs.HasKey("TrackSelected"))
			selected=0;
	}
	public virtual void LockedA (Notification info)		{
		pandaBought = System.Convert.ToInt32(info.data);
		// A value of 4 or more unlocks this button and redraws it. Any lower value reapplies the
		// lock texture.
		if(pandaBought >= 4){
			locked=false;
			GUI2SetUp();
		}
		else{
			guiTexture.texture = LockedSprite;
			locked=true;
		}
		
	}
	public virtual void LockedB ()		{
		if(PlayerPrefs.GetInt("Track4")==1){
			locked=false;
			GUI2SetUp();
		}
		else{
			guiTexture.texture = LockedSprite;
			locked=true;
		}		
	}
	public virtual void Locked ()		{
		// GetInt returns 0 for a missing key, so an unsaved Track4 counts as not owned and the
		// button stays locked.
		if(PlayerPrefs.GetInt("Track4")==1){
			locked=false;
			GUI2SetUp();
		}
		else{
			guiTexture.texture = LockedSprite;
			locked=true;
		}		
	}
	public virtual void GUI2SetCheckBought ()
	{
		if(PlayerPrefs.HasKey("Track5")){
			if(PlayerPrefs.GetInt("Track5")==1)
				pressBought=true;
			else if (PlayerPrefs.GetInt("Track5")!=1)
				pressBought=false;
		}
		else if(!PlayerPrefs.HasKey("Track5"))
			pressBought=false;
	}
	public virtual void GUI2SetTrack (Notification info)		{
		selected = System.Convert.ToInt32(info.data);
		if(!locked){
			GUI2SetUp();
		}

	}
	public virtual void GUI2SetUp ()
	{
		// The selected-track texture wins over the bought state. pressBought is refreshed from
		// PlayerPrefs only on the other branch.
		if(selected==5){				
				guiTexture.texture = selected2Sprite;}
		else{			
		GUI2SetCheckBought();
		if(pressBought){
			guiTexture.texture = unPressedButtonSprite;}
		else if(!pressBought){
			guiTexture.texture = selectedSprite;}
		}
		
	}
	public virtual void GUI2SetDown ()
	{
 		// Uses pressBought as last refreshed by GUI2SetUp, which a Began touch under the same
 		// conditions calls before Moved.
 		if(selected==5)
			guiTexture.texture = ConfirmPressedSprite;
		else if(pressBought)
			guiTexture.texture = PressedButtonSprite;
		else if(!pressBought)
			guiTexture.texture = purchaseSprite;
	}
	public virtual void BoughtTrack (Notification info)		{
		pBought=System.Convert.ToInt32(info.data);
		// Only sets pressBought. The next GUI2SetUp outside selection 5 replaces it with the saved
		// Track5 value.
		if(pBought==5)
			pressBought = true;		

	}
}
