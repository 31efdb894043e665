/*
 * Drives one touchable track button drawn as a GUITexture that places itself from screen
 * percentages, fades in to half alpha and then slides to an x given by notifications, or fades out
 * and hides. Observers registered in Start store the target, the page counter and the selection,
 * and Update turns them into fades, a slide and touch handling. Locked, LockedA and LockedB leave
 * lockTouch false on every path, so touch is gated only by thisOne. A finished tap plays a sound
 * and posts ButtonPressedTrack with 91, and every redraw uses backgroundTC for the up state and
 * backgroundTD for the pressed state.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System;
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack31 : MonoBehaviour {
	
	/// <summary>
	/// Incremented once per finished tap and read nowhere in this class.
	/// </summary>
	private int count;
	public Texture2D backgroundTA; 
	public Texture2D backgroundTB; 
	public Texture2D backgroundTC;
	public Texture2D backgroundTD;
	public Texture2D backgroundTE;
	public Texture2D backgroundTF;
	public Texture2D backgroundTG;
	public AudioClip fadeMusic;
	private float volume = 4;
	private AudioSource  fader;
	/// <summary>
	/// Target x from the move notifications; 0 asks for a fade-out and a positive value asks to
	/// show the button and slide there.
	/// </summary>
	private float moveFromPos = 0;
	private bool lockTouch = false;
	private bool pauseNow;
	private bool yupWorking = false;
	private float currentPos;
	/// <summary>
	/// Latest counter from CountT; Movement compares it with upToDate, the counter at the last
	/// finished slide.
	/// </summary>
	private int countTiming = 0;
	private int upToDate;
	/// <summary>
	/// Set when the button is shown from hidden and cleared when it has faded out; WorkingT checks
	/// it before re-enabling touch.
	/// </summary>
	private bool premiumCheck = false;
	private bool wantToMove = false;
	/// <summary>
	/// Gates touches; it is false while hidden or sliding.
	/// </summary>
	private bool thisOne = false;
	private int nowPlaying;
	private int loadTrack;
	private bool nowBought = false;
	private int boughtTrack;
	
	
	
	public virtual void Start () {
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB31");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB31");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition ();
		// Starting at 1 means a counter of 1 leaves the button where it is, and any other value
		// slides it.
		upToDate = 1;
		moveFromPos = 0;
		currentPos = guiTexture.pixelInset.x;
		thisOne = false;
		lockTouch = false;
		premiumCheck = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		nowPlaying = 0;
		// The tap sound source is created at runtime and never plays on its own.
		fader = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		fader.loop = false;
		fader.playOnAwake = false;
		fader.clip = fadeMusic;
		fader.volume = volume;
		GUI2SetCheck ();
		Locked ();
	}
	
	public virtual void Update () {
		
		// Began redraws the up texture, Stationary the pressed texture, and Ended counts as a tap;
		// each case needs a hit on the texture and thisOne.
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch t = Input.GetTouch(i);
			if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position) && thisOne && !lockTouch) {GUI2SetUp ();}			
			if (t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position) && thisOne && !lockTouch) { GUI2SetDown ();}
			if (t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position) && thisOne && !lockTouch) {
				count++;
				fader.Play();
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 91);
				GUI2SetUp ();
			}			
		}
		
		
		if (pauseNow) {
			
			// Alpha falls 0.5 per second, so a full fade from 0.5 takes about one second.
			if (guiTexture.color.a > 0) {
				float fadeValue = guiTexture.color.a - (Time.deltaTime * 0.5f);
				Color backgroundColor = guiTexture.color; 
				backgroundColor.a = fadeValue; 
				guiTexture.color = backgroundColor; 
				
				
			} else if (guiTexture.color.a <= 0) {
				pauseNow = false;
				float fadeValue = 0; 
				Color backgroundColor = guiTexture.color; 
				backgroundColor.a = fadeValue; 
				guiTexture.color = backgroundColor; 
				// Hiding and clearing thisOne and premiumCheck make the next positive target
				// re-run the show-from-hidden branch.
				guiTexture.enabled = false;
				thisOne = false;		
				premiumCheck = false;			
			}			
		}
		
		if(yupWorking) {
			// The slide only starts after alpha reaches 0.5, which takes about one second from 0.
			if (guiTexture.color.a < 0.5f) {
				float fadeValue = guiTexture.color.a + (Time.deltaTime * 0.5f);
				Color backgroundColor = guiTexture.color; 
				backgroundColor.a = fadeValue; 
				guiTexture.color = backgroundColor; 
				
				
			} else if (guiTexture.color.a >= 0.5f) {
				float fadeValue = 0.5f; 
				Color backgroundColor = guiTexture.color; 
				backgroundColor.a = fadeValue; 
				guiTexture.color = backgroundColor; 
				wantToMove = true;
				yupWorking = false;
			}			
		}
		
		
		if(wantToMove){
			Movement();
		}
		
	}
	
	
	public virtual void MoveBackTrackB31(Notification notification){
		bool enabledTrue = true;
		
		// The two ifs are separate, so for a hidden button and a positive target the first block
		// enables it and the second block also runs, leaving yupWorking true and pauseNow false. A
		// 0 target fades out only when some alpha remains, and a negative one is stored and
		// nothing else happens.
		moveFromPos = Convert.ToSingle(notification.data);
		if (moveFromPos == 0) {
			if (guiTexture.color.a > 0) {
				pauseNow = true;
				yupWorking = false;
			} 
		}
		
		if (moveFromPos > 0) {
			
			if (!guiTexture.enabled) {
				guiTexture.enabled = true;
				float fadeValue = 0; 
				Color backgroundColor = guiTexture.color; 
				backgroundColor.a = fadeValue; 
				guiTexture.color = backgroundColor; 
				yupWorking = true;
				thisOne = true;
				premiumCheck = true;
				
				
			}
			if (guiTexture.enabled == enabledTrue) {
				yupWorking = true;
				pauseNow = false;
			}
			
		}	
	}
	
	
	public virtual void MoveAheadTrackB31 (Notification notification){
		bool enabledTrue = true;
		// Same handling as MoveBackTrackB31; only the notification name differs.
		moveFromPos = Convert.ToSingle(notification.data);
		if (moveFromPos == 0) {
			if (guiTexture.color.a > 0) {
				pauseNow = true;
				yupWorking = false;
			} 
		}
		
		if (moveFromPos > 0) {
			
			if (!guiTexture.enabled) {
				guiTexture.enabled = true;
				float fadeValue = 0; 
				Color backgroundColor = guiTexture.color; 
				backgroundColor.a = fadeValue; 
				guiTexture.color = backgroundColor; 
				yupWorking = true;
				thisOne = true;
				premiumCheck = true;
				
				
			}
			if (guiTexture.enabled == enabledTrue) {
				yupWorking = true;
				pauseNow = false;
			}
			
		}
		
	}
	
	
	public virtual void CountT( Notification notification ) {countTiming = Convert.ToInt32(notification.data);}
	
	
	/// <summary>
	/// A higher counter than upToDate slides left and a lower one slides right, each at 250 px per
	/// second, until the x reaches the target and snaps to it. Example: from 300 to 420 at 50 fps
	/// is 5 px per frame, or 24 frames. Touch stays off until the slide settles.
	/// </summary>
	public virtual void Movement(){	
		
		if(countTiming > upToDate){
			if (currentPos > moveFromPos){
				float positionX = guiTexture.pixelInset.x - Time.deltaTime*250;
				Rect transformVar = guiTexture.pixelInset;
				transformVar.x = positionX;
				guiTexture.pixelInset = transformVar;
				currentPos = guiTexture.pixelInset.x;
				thisOne = false;
				
			}else if (currentPos <= moveFromPos){
				float updatePosition = moveFromPos;
				Rect transformVar = guiTexture.pixelInset;
				transformVar.x = updatePosition;
				guiTexture.pixelInset = transformVar;
				wantToMove = false;
				
				
				
				currentPos = moveFromPos;
				// Recording the counter here makes an equal counter on the next call stop without
				// moving.
				upToDate = countTiming;
				thisOne = true;
			}
		}else if(countTiming < upToDate){
			if (currentPos < moveFromPos){
				float positionX = guiTexture.pixelInset.x + Time.deltaTime*250;
				Rect transformVar = guiTexture.pixelInset;
				transformVar.x = positionX;
				guiTexture.pixelInset = transformVar;
				currentPos = guiTexture.pixelInset.x;
				thisOne = false;
			}else if (currentPos >= moveFromPos){
				float updatePosition = moveFromPos;
				Rect transformVar = guiTexture.pixelInset;
				transformVar.x = updatePosition;
				guiTexture.pixelInset = transformVar;
				wantToMove = false;
				
				
				
				currentPos = moveFromPos;
				upToDate = countTiming;
				thisOne = true;
			}
		}else if(countTiming == upToDate){
			wantToMove = false;
			
		}
		
	}
	
	
	public virtual void TexturePosition(){		
		
		// Example on 1024×768: x = 1024 − 344.8 + 20.625 = 699.825, y = 108, width 165, height
		// 51.75; each member is set on a copy of pixelInset and assigned back.
		float transformXPosition = Screen.width - ((Screen.width/100f * 13.671875f) + (Screen.width/100f * 20)) + (Screen.width/100f * 16.113281f/8);
		
		
		
		Rect transformVar = guiTexture.pixelInset;
		transformVar.x = transformXPosition;
		guiTexture.pixelInset = transformVar;
		
		float transformYPosition = Screen.height/100f * 14.0625f;
		
		transformVar = guiTexture.pixelInset;
		transformVar.y = transformYPosition;
		guiTexture.pixelInset = transformVar;
		
		
		
		
		float transformWidthSize = Screen.width/100f * 16.113281f;
		transformVar = guiTexture.pixelInset;
		transformVar.width = transformWidthSize;
		guiTexture.pixelInset = transformVar;		
		
		
		float transformHeightSize = Screen.height/100f * 6.7382812f;
		transformVar = guiTexture.pixelInset;
		transformVar.height = transformHeightSize;
		guiTexture.pixelInset = transformVar;
		
		
	}
	
	
	public virtual void WorkingT() {
		if (premiumCheck) {
			thisOne = true;
		}
		
	}
	
	/// <summary>
	/// TrackSelected missing gives nowPlaying 0.
	/// </summary>
	public virtual void GUI2SetCheck (){
		if (PlayerPrefs.HasKey("TrackSelected")) {
			nowPlaying = PlayerPrefs.GetInt("TrackSelected");
		}
		else if (!PlayerPrefs.HasKey("TrackSelected")) {
			nowPlaying = 0;
		}
	}
	
	public virtual void LockedA (Notification notification){
		loadTrack = Convert.ToInt32(notification.data);
		// At 29 or more the button redraws; below that it shows backgroundTG, yet lockTouch stays
		// false on both paths.
		if (loadTrack >= 29) {
			lockTouch = false;
			GUI2SetUp();
		}
		else {
			guiTexture.texture = backgroundTG;
			lockTouch = false;
		}
	}
	
	public virtual void LockedB (){
		// GetInt gives 0 for a missing Track91 key, which takes the backgroundTG branch.
		if (PlayerPrefs.GetInt ("Track91") == 1) {
			lockTouch = false;
			GUI2SetUp();
		} else {
			guiTexture.texture = backgroundTG;
			lockTouch = false;
		}
	}
	
	/// <summary>
	/// Both branches do the same thing, so the stored Track91 value does not change the result.
	/// </summary>
	public virtual void Locked (){
		if (PlayerPrefs.GetInt ("Track91") == 1) {
			lockTouch = false;
			GUI2SetUp();
		} else {
			lockTouch = false;
			GUI2SetUp();
		}
	}
	
	public virtual void GUI2SetCheckBought (){
		// Only a stored 1 for Track91 counts as bought.
		if(PlayerPrefs.HasKey("Track91")){
			if (( PlayerPrefs.GetInt ("Track91")) == 1){
				nowBought = true;
			}
			else if (( PlayerPrefs.GetInt ("Track91") != 1)) {
				nowBought = false;
			}
		}
		else if(!PlayerPrefs.HasKey("Track91")) {
			nowBought = false;
		}
		
	}
	
	
	/// <summary>
	/// The selection is always kept; only an unlocked button redraws it.
	/// </summary>
	public virtual void GUI2SetTrack (Notification notification){
		// The selection is kept even though every branch of GUI2SetUp draws the same texture.
		nowPlaying = Convert.ToInt32(notification.data);
		if (!lockTouch) {
			GUI2SetUp();
		}
	}
	
	/// <summary>
	/// Every branch assigns backgroundTC, so the playing and bought states do not change the drawn
	/// texture, although nowBought is still refreshed from PlayerPrefs.
	/// </summary>
	public virtual void GUI2SetUp(){
		if (nowPlaying == 30) {			
			guiTexture.texture = backgroundTC;
		} else {
			GUI2SetCheckBought ();
			if(nowBought){
				guiTexture.texture = backgroundTC;
			}else if(!nowBought){
				guiTexture.texture = backgroundTC;
			}
		}
	}
	/// <summary>
	/// Every branch assigns backgroundTD as the pressed texture.
	/// </summary>
	public virtual void GUI2SetDown(){
		if (nowPlaying == 30) {
			guiTexture.texture = backgroundTD;
		}else if (nowBought) {
			guiTexture.texture = backgroundTD;
		}else if(!nowBought){
			guiTexture.texture = backgroundTD;
		}
	}	
	
	
	public virtual void BoughtTrack(Notification notification){
		// Only the value 30 sets nowBought, and the next GUI2SetUp overwrites it from PlayerPrefs.
		boughtTrack = Convert.ToInt32(notification.data);
		if(boughtTrack == 30) {nowBought = true;}
	}
	
	
	
	public virtual void Main() {
	}
}
