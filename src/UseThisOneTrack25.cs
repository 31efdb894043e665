using UnityEngine;
using System;
using Boo.Lang.Runtime;

/// <summary>
/// Track-select button for track 25. It fades in, slides to its slot, shows selected, bought,
/// not-bought or locked textures from PlayerPrefs, and posts "ButtonPressedTrack" with 25 when
/// tapped. Taps are ignored unless visibleCheck is true and isLocked is false.
/// </summary>
[System.Serializable] 
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack25 : MonoBehaviour {
	
	//Test Variable
	private int counter1;
	
	//
	// GUI2SetCheck
	//
	public Texture2D trackselected;
	public Texture2D trackdefault;
	public Texture2D trackselecteddown;
	public Texture2D trackdefaultdown;
	public Texture2D trackdefaultnotbought;
	public Texture2D trackdefaultnotboughtdown;  
	public Texture2D locked;
	
	//
	// Audio
	//
	public AudioClip audioClip;
	private float audioVol;
	private AudioSource audioSrc;
	
	//
	// Movement
	//
	private float move;
	private bool fadeOut = false;
	private bool startB = false;
	private float pixelInsetStart;
	private int newCount1;
	private int actualCount1 = 0;
	private bool moveAble = false;
	private bool visibleCheck = false;
	private bool isLocked = false;
	private bool working = false;
	private int boughtT;
	private int trackBouth;
	private bool Bought = false;
	private int boughtNr;
	
	public UseThisOneTrack25 ()
	{
		// Volume is set above 1 here, so the AudioSource receives 4 rather than a value in the 0
		// to 1 range.
		audioVol = 4;
	}
	
	// Use this for initialization
	public virtual void Start () {
		
		// The button starts hidden and only appears once a MoveBack or MoveAhead notification
		// arrives with a positive target.
		guiTexture.enabled = false;
		
		//
		// Add notification centers
		//
		NotificationCenter.DefaultCenter ().AddObserver ( this, "MoveBackTrackB25" );
		NotificationCenter.DefaultCenter ().AddObserver ( this, "MoveAheadTrackB25" );
		NotificationCenter.DefaultCenter ().AddObserver ( this, "CountT" );
		
		//
		// Position the texture on the furthest right 
		// position possible
		//
		TexturePosition();
		
		//
		// Test Code Contained
		//
		actualCount1 = 1;
		
		move = 0;
		// pixelInsetStart tracks the current x so Movement can tell which side of the target it is
		// on.
		pixelInsetStart = guiTexture.pixelInset.x;
		
		visibleCheck = false;
		// Starts locked. Locked() below clears this only when "Track24" is stored as 1, so this
		// track unlocks after the previous one is bought.
		isLocked = true;
		working = false;
		NotificationCenter.DefaultCenter ().AddObserver ( this, "WorkingT" );
		NotificationCenter.DefaultCenter ().AddObserver ( this, "GUI2SetTrack" );

		trackBouth = 0;
		
		
		
		//
		//  Audio
		//
		audioSrc = ( AudioSource ) gameObject.AddComponent( typeof( AudioSource ) );
		audioSrc.loop = false;
		audioSrc.playOnAwake = false;
				
		audioSrc.clip = this.audioClip;
		audioSrc.volume = audioVol;
		
		// The selected track must be read before Locked(), because Locked() may call GUI2SetUp,
		// which compares trackBouth with 25.
		GUI2SetCheck();
		
		NotificationCenter.DefaultCenter ().AddObserver ( this, "LockedA" );
		NotificationCenter.DefaultCenter ().AddObserver ( this, "LockedB" );
		Locked();
	}
	
	// Update is called once per frame
	public virtual void Update () { 
		
		var i = 0; 
		while (i < Input.touchCount) { 
			
			var ample = Input.GetTouch (i); 
			
			//
			//   Initial Hit
			//
			if (ample.phase == TouchPhase.Began) { 
				
				// Touch down restores the normal texture. The pressed texture is shown only while
				// the finger stays still.
				if (guiTexture.HitTest(ample.position) && visibleCheck && !isLocked) { 
					GUI2SetUp();
				}
				//
				//  End 
				//
			} 
			
			//
			//   Holding
			//
			if (ample.phase == TouchPhase.Stationary) { 
				
				if (guiTexture.HitTest( ample.position ) && visibleCheck && !isLocked) { 
					GUI2SetDown();
				} 
				//
				//  End
				//
			} 
			
			//
			//   Release Phase
			//
			if (ample.phase == TouchPhase.Ended) { 
				
				// A tap counts only when the finger is lifted over the button, so a touch that
				// slides off does nothing.
				if (guiTexture.HitTest(ample.position) && visibleCheck && !isLocked) {
					
					counter1 += 1;
					
					//
					// Audio Cue
					//			
					audioSrc.Play();	
					
					NotificationCenter.DefaultCenter ().PostNotification
					( this , "ButtonPressedTrack", 25);
					
					// Restores the unpressed texture after release. If "TrackSelected" has not
					// changed, trackBouth still holds the old value until a GUI2SetTrack
					// notification arrives.
					GUI2SetUp();
				} 
				//
				//  End
				//
			} 
			
			i++;			
		}	
		
		//
		//  Fade-Out
		//
		
		if ( fadeOut == true ) {
			if ( guiTexture.color.a > 0 ) {
				
				// Alpha falls by 0.5 per second, so a full 0.5 alpha fades out in about one
				// second.
				float colorA = guiTexture.color.a - (Time.deltaTime * 0.5f);
				Color color = guiTexture.color;
				color.a = colorA;
				guiTexture.color = color;
				
			} else if ( guiTexture.color.a <= 0 ) {
				
				fadeOut = false;
				
				float colorA = 0;
				Color color = guiTexture.color;
				color.a = colorA;
				guiTexture.color = color;
				
				//
				// Visible-Switch
				//
				guiTexture.enabled = false;
				// Once fully faded, the button is disabled and stops taking taps until the next
				// positive move.
				visibleCheck = false;
				working = false;
			} 
		} 
		
		//
		//  Fade-In
		//
	
		if ( startB == true ) {
			// Fade-in stops at 0.5 alpha, not 1. Sliding only starts after it, so movement always
			// waits for the fade to finish.
			if ( guiTexture.color.a < 0.5f ) {
				
				float colorA = guiTexture.color.a + (Time.deltaTime * 0.5f);
				Color color = guiTexture.color;
				color.a = colorA;
				guiTexture.color = color;
				
			} else if ( guiTexture.color.a >= 0.5f ) {
				
				float colorA = 0.5f;
				Color color = guiTexture.color;
				color.a = colorA;
				guiTexture.color = color;
				moveAble = true;
				startB = false;
			}
		}
		
		//
		//  Movement Calls
		//
		
		if ( moveAble == true ) {
			Movement ();
		}
	}
	
	//
	// C# Notification Center
	//
	
	public virtual void MoveBackTrackB25 ( Notification notDic ) {
		
		// The notification data must be a boxed float. A move of 0 means hide the button, and a
		// value above 0 is the target x in pixels.
		move = RuntimeServices.UnboxSingle (notDic.data);
		
		if ( move == 0 ) {
			if ( guiTexture.color.a > 0 ) {
				
				fadeOut = true;
				startB = false;
				
			}
		}
		
		if ( move > 0 ) {
			if ( guiTexture.enabled == false ) {
				
				guiTexture.enabled = true;
				
				float colorA = 0;
				Color color = guiTexture.color;
				color.a = colorA;
				guiTexture.color = color;
				
				startB = true;
				visibleCheck = true;
				working = true;
			} 
			
			else if ( guiTexture.enabled == true ) {
				
				// If the button is already showing, it only re-arms the fade-in, which completes
				// at once at 0.5 alpha and then triggers Movement toward the new target.
				fadeOut = false;
				startB = true;
				
				
			}
		}
	}
	
	public virtual void MoveAheadTrackB25 ( Notification notDic ) {
		
		move = RuntimeServices.UnboxSingle (notDic.data);
		
		if ( move == 0 ) {
			if ( guiTexture.color.a > 0 ) {
				
				fadeOut = true;
				startB = false;
				
			}
		}
		
		if ( move > 0 ) {
			if ( guiTexture.enabled == false ) {
				
				guiTexture.enabled = true;
				
				float colorA = 0;
				Color color = guiTexture.color;
				color.a = colorA;
				guiTexture.color = color;
				
				startB = true;
				visibleCheck = true;
				working = true;
			} 
			
			else if ( guiTexture.enabled == true ) {
				
				startB = true;
				fadeOut = false;
				
				
			}
		}
	}
	
	public virtual void CountT ( Notification notDic ){
		
		// newCount1 is the page index from the carousel. Comparing it with actualCount1 picks the
		// slide direction.
		newCount1 = RuntimeServices.UnboxInt32 (notDic.data);
	} 
	
	public virtual void Movement () { 
		
		//
		// Forward Movement
		//
		
		if ( newCount1 > actualCount1 ) {
			
			
			// Sliding left at 250 pixels per second. Taps are disabled while moving.
			if ( pixelInsetStart > move ) {
				
				Rect rect;
				rect = guiTexture.pixelInset;
				
				float nMove2 = guiTexture.pixelInset.x;
				nMove2 -= Time.deltaTime * 250;	
				
				rect.x = nMove2;
				guiTexture.pixelInset = rect;
				
				pixelInsetStart = guiTexture.pixelInset.x;
				visibleCheck = false;
				
				
			} else if ( pixelInsetStart <= move
			        ) { 
				
				Rect rect2;
				rect2 = guiTexture.pixelInset;
				
				// When it overshoots or arrives, it snaps to the exact target and accepts the new
				// index, so the next slide starts from a clean position.
				float nMove1 = move;	
				
				rect2.x = nMove1;
				guiTexture.pixelInset = rect2;
				
				moveAble = false;
				pixelInsetStart = move;
				actualCount1 = newCount1;
				
				visibleCheck = true;
			}
			
			//
			// Backwards Movement
			//
			
		} else if ( newCount1 < actualCount1 ) {
			
			if ( pixelInsetStart < move ) {
				
				Rect rect3;
				rect3 = guiTexture.pixelInset;
				
				float nMove3 = guiTexture.pixelInset.x;
				nMove3 += Time.deltaTime * 250;	
				
				rect3.x = nMove3;
				guiTexture.pixelInset = rect3;
				
				pixelInsetStart = guiTexture.pixelInset.x;
				visibleCheck = false;
				
			} else if (	pixelInsetStart >= move
			           ) {
				
				Rect rect4;
				rect4 = guiTexture.pixelInset;
				
				float nMove4 = move;	
				
				rect4.x = nMove4;
				guiTexture.pixelInset = rect4;
				
				moveAble = false;
				pixelInsetStart = move;
				actualCount1 = newCount1;
				
				visibleCheck = true;
			}
			
		} else if ( newCount1 == actualCount1 ) {  
			// When the index has not changed, no slide happens and movement is simply cleared.
			moveAble = false;
		}		
	}
	
	//
	// Texture Position
	//
	
	public virtual void TexturePosition () {
		// Places the button as fractions of screen width. For a 1024-pixel-wide screen this is
		// 1024 - (140 + 204.8) + 165/8 ≈ 699.8.
		float setPosition = Screen.width - ( (Screen.width/100f) * 13.671875f + (Screen.width/100f) * 10 * 2 ) + ( ((Screen.width/100f) * 16.113281f) / 8 ); 
		Rect rect1;
		rect1 = guiTexture.pixelInset;
		
		float nSetPosition = setPosition;
		
		rect1.x = nSetPosition;
		guiTexture.pixelInset = rect1;
		
		// Y, width and height also scale with the screen. For example, on a 768-pixel-tall screen
		// y = 108.
		float setPosition2 = Screen.height/100f * 14.0625f;
		
		Rect rect2;
		rect2 = guiTexture.pixelInset;
		
		float nSetPosition2 = setPosition2;
		
		rect2.y = nSetPosition2;
		guiTexture.pixelInset = rect2;
		
		float setWidth = Screen.width/100f*16.113281f;
		Rect rect3;
		rect3 = guiTexture.pixelInset;
		
		float nSetWidth = setWidth;
		
		rect3.width = nSetWidth;
		guiTexture.pixelInset = rect3;
		
		float setHeight = Screen.height/100f*6.7382812f;
		Rect rect4;
		rect4 = guiTexture.pixelInset;
		
		float nSetHeight = setHeight;
		
		rect4.height = nSetHeight;
		guiTexture.pixelInset = rect4;
	}
	
	public virtual void WorkingT () {
		
		if ( working == true ) {
			// A broadcast that re-enables taps, but only on buttons that are currently shown.
			visibleCheck = true;
		}
	}
	
	public virtual void GUI2SetCheck () {
		
		//..Checks to see if the key has been registered
		//  before. If it does, it will execute the code
		//  below.
		if (PlayerPrefs.HasKey("TrackSelected")){
			
			//..Pulls the stored "TrackSelected" value and
			//  stores it into the variable "trackBouth".
			trackBouth = PlayerPrefs.GetInt("TrackSelected");
			
			//..If the statement below is true, the contents inside the
			//  function will be executed.
		}else if(!PlayerPrefs.HasKey("TrackSelected")){
			
			//..Sets "trackBouth" to 0 when no track
			//  has been stored yet.
			trackBouth = 0;
		}
	}
	
	public virtual void LockedA( Notification notDic ){
		
		boughtNr = RuntimeServices.UnboxInt32(notDic.data);
		
		var boughtCheck = boughtNr;
		
		// A bought count of at least 24 unlocks this track.
		if ( boughtCheck >=24 ){
			
			isLocked = false;
			GUI2SetUp();
			
		} else {
			
			guiTexture.texture = locked;	
			
			isLocked = true;
			
		}
	}
	
	public virtual void LockedB () {
		
		if ( PlayerPrefs.GetInt ( "Track24" ) == 1 ){
			
			isLocked = false;
			GUI2SetUp();
			
		} else {
			
			guiTexture.texture = locked;
			
			isLocked = true;
			
		}
	}
	
	public virtual void Locked () {
		
		if ( PlayerPrefs.GetInt ( "Track24" ) == 1 ){
			
			isLocked = false;
			GUI2SetUp();
			
		} else {
			
			guiTexture.texture = locked;
			isLocked = true;
			
		}
	}
	
	public virtual void GUI2SetCheckBought () {
		
		if (PlayerPrefs.HasKey("Track25")){
			if (PlayerPrefs.GetInt ("Track25") == 1){
				
				Bought = true;
				
			}else if(PlayerPrefs.GetInt ("Track25") != 1){
				
				Bought = false;
				
			}			
		}else if (!PlayerPrefs.HasKey("Track25")){
			
			Bought = false;
		}			
	}
	
	public virtual void GUI2SetTrack ( Notification notDic ){
		
		
		
		trackBouth = RuntimeServices.UnboxInt32(notDic.data);
		
		if ( isLocked == false ) { 
			
			// Every button stores the new selection. Only an unlocked button refreshes its
			// texture here.
			
			GUI2SetUp();
			
		} 		
	}
	public virtual void GUI2SetUp () {
		
		//..Checks to see the status of the button object. It
		//  then executes an event if certain criteria are met.
		
		//..Checks to confirm that the contents existing inside
		//  following statement are true.
		if(trackBouth == 25){
			
			guiTexture.texture = trackselected;
			
			//..Checks to confirm that the contents existing inside
			//  following statement are false.
		} else {
			
			
			// Ownership is read fresh from PlayerPrefs on each refresh, so a purchase saved
			// elsewhere shows up here too.
			GUI2SetCheckBought();
			
			if ( Bought == true ) { 
				
				guiTexture.texture = trackdefault;
				
				//..Checks to confirm that the contents existing inside
				//  following statement are false.
			} else if ( Bought == false ) {
				
				guiTexture.texture = trackdefaultnotbought; 
			}
		} 
	}
	
	//..This function works with the button down function
	public virtual void GUI2SetDown () {
		
		//..Checks to see the status of the button object. It
		//  then executes an event if certain criteria are met.
		
		//..Checks to confirm that the contents existing inside
		//  following statement are true
		if(trackBouth == 25){
			
			guiTexture.texture = trackselecteddown;
			
			//..Checks to confirm that the contents existing inside
			//  following statement are false.
		} else {
			
			// Uses the Bought value from the last GUI2SetUp without re-reading PlayerPrefs. Touch
			// Began always runs GUI2SetUp first.
			if ( Bought == true ) { 
				
				guiTexture.texture = trackdefaultdown;
				
				//..Checks to confirm that the contents existing inside
				//  following statement are false.
			} else if ( Bought == false ) {
				
				guiTexture.texture = trackdefaultnotboughtdown; 
			}
		} 
	}
	
	public virtual void BoughtTrack ( Notification notDic ) {
		
		
		boughtT = RuntimeServices.UnboxInt32(notDic.data);
		
		// Only a purchase of track 25 affects this button.
		if ( boughtT == 25 ) { 
			Bought = true;
		}
	}
} //..End
