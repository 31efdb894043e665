using UnityEngine;
using System;
using Boo.Lang.Runtime;

/// <summary>
/// Track-select button for track 26, the same as the track 25 version but with different lock
/// handling. Every path here leaves isLocked false, so this button is always tappable once visible.
/// </summary>
[System.Serializable] 
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack26 : MonoBehaviour {
	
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
	
		/// <summary>
		/// Volume 4 is passed to the AudioSource as is.
		/// </summary>
		public UseThisOneTrack26 ()
	{
		audioVol = 4;
	}
	
	// Use this for initialization
	public virtual void Start () {
		
		guiTexture.enabled = false;
		
		//
		// Add notification centers
		//
		NotificationCenter.DefaultCenter ().AddObserver ( this, "MoveBackTrackB26" );
		NotificationCenter.DefaultCenter ().AddObserver ( this, "MoveAheadTrackB26" );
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
		pixelInsetStart = guiTexture.pixelInset.x;
		
		visibleCheck = false;
		// It starts unlocked, and Locked() below keeps it unlocked either way.
		isLocked = false;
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
		
		// Read the stored selection before Locked(), because Locked() calls GUI2SetUp, which
		// compares it with 26.
		GUI2SetCheck();
		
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
				
				// Only a release over the visible button posts 26 and plays the sound.
				if (guiTexture.HitTest(ample.position) && visibleCheck && !isLocked) {
					
					counter1 += 1;
					
					//
					// Audio Cue
					//			
					audioSrc.Play();	
					
					NotificationCenter.DefaultCenter ().PostNotification
					( this , "ButtonPressedTrack", 26);
					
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
				
				// Fades out at 0.5 alpha per second, then disables the button and its taps.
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
				visibleCheck = false;
				working = false;
			} 
		} 
		
		//
		//  Fade-In
		//
	
		if ( startB == true ) {
			// The fade-in ends at 0.5 alpha, and then sliding is allowed.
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
	
	public virtual void MoveBackTrackB26 ( Notification notDic ) {
		
		// The data must be a boxed float. A value of 0 fades the button out, and a positive value
		// is the target x.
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
	
	public virtual void MoveAheadTrackB26 ( Notification notDic ) {
		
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
		
		// The carousel index. Comparing it with actualCount1 picks the slide direction.
		newCount1 = RuntimeServices.UnboxInt32 (notDic.data);
	} 
	
	public virtual void Movement () { 
		
		//
		// Forward Movement
		//
		
		if ( newCount1 > actualCount1 ) {
			
			
			// Slides left at 250 pixels per second until it passes the target, then snaps to it.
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
			
			// Slides right at 250 pixels per second until it reaches the target, then snaps to it.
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
			moveAble = false;
		}		
	}
	
	//
	// Texture Position
	//
	
	public virtual void TexturePosition () {
		// The same width-based layout as track 25. On a 1024-pixel-wide screen, x ≈ 699.8.
		float setPosition = Screen.width - ( (Screen.width/100f) * 13.671875f + (Screen.width/100f) * 10 * 2 ) + ( ((Screen.width/100f) * 16.113281f) / 8 ) ; 
		Rect rect1;
		rect1 = guiTexture.pixelInset;
		
		float nSetPosition = setPosition;
		
		rect1.x = nSetPosition;
		guiTexture.pixelInset = rect1;
		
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
		
		// Both branches leave the button unlocked. Below 25 only the texture changes, and
		// GUI2SetUp can later overwrite it.
		if ( boughtCheck >=25 ){
			
			isLocked = false;
			GUI2SetUp();
			
		} else {
			
			guiTexture.texture = locked;	
			isLocked = false;
			
		}
	}
	
	public virtual void LockedB () {
		
		if ( PlayerPrefs.GetInt ( "Track25" ) == 1 ){
			
			isLocked = false;
			GUI2SetUp();
			
		} else {
			
			guiTexture.texture = locked;
			isLocked = false;
			
		}
	}
	
	public virtual void Locked () {
		
		// Both branches refresh the normal texture, so the locked texture is never shown at
		// startup.
		if ( PlayerPrefs.GetInt ( "Track25" ) == 1 ){
			
			isLocked = false;
			GUI2SetUp();
			
		} else {
			
			isLocked = false;
			GUI2SetUp();
			
		}
	}
	
	public virtual void GUI2SetCheckBought () {
		
		// A missing key or any value other than 1 counts as not bought.
		if (PlayerPrefs.HasKey("Track26")){
			if (PlayerPrefs.GetInt ("Track26") == 1){
				
				Bought = true;
				
			}else if(PlayerPrefs.GetInt ("Track26") != 1){
				
				Bought = false;
				
			}			
		}else if (!PlayerPrefs.HasKey("Track26")){
			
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
		if(trackBouth == 26){
			
			guiTexture.texture = trackselected;
			
			//..Checks to confirm that the contents existing inside
			//  following statement are false.
		} else {
			
			
			// Ownership is reloaded here, and GUI2SetDown relies on this latest value.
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
		if(trackBouth == 26){
			
			guiTexture.texture = trackselecteddown;
			
			//..Checks to confirm that the contents existing inside
			//  following statement are false.
		} else {
			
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
		
		// Only a purchase of track 26 marks this button as bought.
		if ( boughtT == 26 ) { 
			Bought = true;
		}
	}
} //..End
