/*
 * Drives one touchable track button drawn as a GUITexture: it places and sizes itself from screen
 * percentages, fades in to half alpha and then slides sideways when a move notification arrives,
 * and fades out and hides when told to. Start registers observers whose handlers write the target
 * x, the page counter and the selected track into fields. Update reads those fields every frame to
 * run the fades and the slide. Touches act only while thisOne is true and lockTouch is false, and
 * a finished tap plays a sound and posts ButtonPressedTrack with 30. PlayerPrefs keys decide the
 * initial selection, the unlock state and the bought state.
 */
using UnityEngine;
using System;
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack30 : MonoBehaviour {
	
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
	/// Target x taken from move notifications; 0 means fade out, and a positive value means show
	/// the button and slide to this x.
	/// </summary>
	private float moveFromPos;
	private bool pauseNow;
	private bool yupWorking;
	private bool wantToMove;
	/// <summary>
	/// Mirrors guiTexture.pixelInset.x so Movement can compare it with the target without reading
	/// the Rect again.
	/// </summary>
	private float currentPos;
	/// <summary>
	/// countTiming is the latest counter from CountT, and upToDate is the counter at the last
	/// finished slide; Movement compares the two to choose the direction.
	/// </summary>
	private int countTiming;
	private int upToDate;
	/// <summary>
	/// Gates touch input; it is false while hidden or sliding and set true again when a slide
	/// settles or WorkingT runs.
	/// </summary>
	private bool thisOne;
	private bool lockTouch;
	/// <summary>
	/// True only between being shown from hidden and fading out fully, so WorkingT re-enables touch
	/// only on a visible button.
	/// </summary>
	private bool premiumCheck;
	private int nowPlaying;
	private int boughtTrack;
	private bool nowBought;
	private int loadTrack;
	
	
	
	public virtual void Start () {
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB30");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB30");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition ();
		upToDate = 1;
		moveFromPos = 0;
		currentPos = guiTexture.pixelInset.x;
		thisOne = false;
		lockTouch = true;
		premiumCheck = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		nowPlaying = 0;
		// The AudioSource is added at runtime, so the tap sound needs no component set up in the
		// editor.
		fader = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		fader.loop = false;
		fader.playOnAwake = false;
		fader.clip = fadeMusic;
		fader.volume = volume;
		// Loads the stored selection before Locked, because Locked may call GUI2SetUp, which reads
		// nowPlaying.
		GUI2SetCheck ();
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
		Locked ();
	}
	
	public virtual void Update () {
		
		// Began draws the up texture, Stationary draws the pressed texture, and Ended counts as a
		// tap; each case needs a hit on this texture, thisOne and an unlocked button.
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch t = Input.GetTouch(i);
			if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position) && thisOne && !lockTouch) {GUI2SetUp ();}			
			if (t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position) && thisOne && !lockTouch) { GUI2SetDown ();}
			if (t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position) && thisOne && !lockTouch) {
				count++;
				fader.Play();
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 30);
				GUI2SetUp ();
			}			
		}
		
		
		if (pauseNow) {
			
			// Alpha falls at 0.5 per second, so going from 0.5 to 0 takes about one second, or
			// roughly 60 frames at 60 fps.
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
				// Disabling the texture and clearing thisOne and premiumCheck sends the next
				// positive move through the hidden branch of the move handlers.
				guiTexture.enabled = false;
				thisOne = false;		
				premiumCheck = false;			
			}			
		}
		
		if(yupWorking) {
			// The fade-in stops at 0.5 alpha, and only then does wantToMove start the slide, so
			// the button never moves while it is still fading in.
			if (guiTexture.color.a < 0.5f) {
				float fadeValue = guiTexture.color.a + (Time.deltaTime * 0.5f);
				Color backgroundColor = guiTexture.color; 
				backgroundColor.a = fadeValue; 
				guiTexture.color = backgroundColor; 
				
			} else if (guiTexture.color.a >= 0.5f) {
				// Clamps any overshoot from the last frame's step to exactly 0.5.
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
	
	
	/// <summary>
	/// A target of 0 starts a fade-out when any alpha is left. A positive target either shows a
	/// hidden button at alpha 0 with touch enabled, or restarts the fade-in and cancels a fade-out
	/// on a visible one. A negative target is stored and nothing else happens.
	/// </summary>
	public virtual void MoveBackTrackB30(Notification notification){
		bool enabledTrue = true;
		
		moveFromPos = Convert.ToSingle(notification.data);
		if (moveFromPos == 0) {
			if (guiTexture.color.a > 0) {
				pauseNow = true;
				yupWorking = false;
			} 
		}
		else if (moveFromPos > 0) {
			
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
			else if (guiTexture.enabled == enabledTrue) {
				yupWorking = true;
				pauseNow = false;
			}
			
		}	
	}
	
	
	/// <summary>
	/// Same handling as MoveBackTrackB30; only the notification name differs.
	/// </summary>
	public virtual void MoveAheadTrackB30 (Notification notification){
		bool enabledTrue = true;
		moveFromPos = Convert.ToSingle(notification.data);
		if (moveFromPos == 0) {
			if (guiTexture.color.a > 0) {
				pauseNow = true;
				yupWorking = false;
			} 
		}
		else if (moveFromPos > 0) {
			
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
			else if (guiTexture.enabled == enabledTrue) {
				yupWorking = true;
				pauseNow = false;
			}
			
		}
		
	}
	
	
	public virtual void CountT( Notification notification ) {countTiming = Convert.ToInt32(notification.data);}
	
	
	/// <summary>
	/// A counter above upToDate slides left and one below slides right, each at 250 px per second,
	/// and the x snaps to the target once reached. Example: from x 500 to 300 at 60 fps is about
	/// 4.17 px per frame, or about 48 frames. An equal counter ends the slide without moving.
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
				// Snapping to the target removes the overshoot of the last step, and saving
				// upToDate makes the next counter change pick the direction again.
				float updatePosition = moveFromPos;
				Rect transformVar = guiTexture.pixelInset;
				transformVar.x = updatePosition;
				guiTexture.pixelInset = transformVar;
				wantToMove = false;
				currentPos = moveFromPos;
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
	
	
	/// <summary>
	/// Example for a 1024×768 screen: x = 1024 − (140 + 204.8) + 165/8 = 699.825, y = 108, width =
	/// 165, height = 51.75. Each field is set by copying pixelInset, changing one member and
	/// assigning the Rect back.
	/// </summary>
	public virtual void TexturePosition(){		
		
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
	
	
	/// <summary>
	/// Takes no parameter and only re-arms touch on a button that was shown by a move notification.
	/// </summary>
	public virtual void WorkingT() {
		if (premiumCheck) {
			thisOne = true;
		}
	}
	
	/// <summary>
	/// A missing TrackSelected key gives nowPlaying 0, which matches no track.
	/// </summary>
	public virtual void GUI2SetCheck (){
		if (PlayerPrefs.HasKey("TrackSelected")) {
			nowPlaying = PlayerPrefs.GetInt("TrackSelected");
		}
		else if (!PlayerPrefs.HasKey("TrackSelected")) {
			nowPlaying = 0;
		}
	}
	
	/// <summary>
	/// A loaded value of 29 or more unlocks the button and redraws it; any lower value shows
	/// backgroundTG and blocks touch.
	/// </summary>
	public virtual void LockedA (Notification notification){
		loadTrack = Convert.ToInt32(notification.data);
		if (loadTrack >= 29) {
			lockTouch = false;
			GUI2SetUp();
		}
		else {
			guiTexture.texture = backgroundTG;
			lockTouch = true;
		}
	}
	
	public virtual void LockedB (){
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset Track29 keeps the button
		// locked.
		if (PlayerPrefs.GetInt ("Track29") == 1) {
			lockTouch = false;
			GUI2SetUp();
		} else {
			guiTexture.texture = backgroundTG;
			lockTouch = true;
		}
	}
	
	public virtual void Locked (){
		if (PlayerPrefs.GetInt ("Track29") == 1) {
			lockTouch = false;
			GUI2SetUp();
		} else {
			guiTexture.texture = backgroundTG;
			lockTouch = true;
		}
	}
	
	/// <summary>
	/// Only a stored value of exactly 1 for Track30 counts as bought.
	/// </summary>
	public virtual void GUI2SetCheckBought (){
		if(PlayerPrefs.HasKey("Track30")){
			if (( PlayerPrefs.GetInt ("Track30")) == 1){
				nowBought = true;
			}
			else if (( PlayerPrefs.GetInt ("Track30") != 1)) {
				nowBought = false;
			}
		}
		else if(!PlayerPrefs.HasKey("Track30")) {
			nowBought = false;
		}
	}
	
	
	/// <summary>
	/// The playing state is always kept; only an unlocked button redraws it.
	/// </summary>
	public virtual void GUI2SetTrack (Notification notification){
		nowPlaying = Convert.ToInt32(notification.data);
		if (!lockTouch) {
			GUI2SetUp();
		}
	}
	
	/// <summary>
	/// Track 30 playing shows backgroundTE; otherwise the bought flag is re-read from PlayerPrefs,
	/// which picks backgroundTA when bought and backgroundTC when not.
	/// </summary>
	public virtual void GUI2SetUp(){
		if (nowPlaying == 30) {			
			guiTexture.texture = backgroundTE;
		} else {
			GUI2SetCheckBought ();
			if(nowBought){
				guiTexture.texture = backgroundTA;
			}else if(!nowBought){
				guiTexture.texture = backgroundTC;
			}
		}
	}
	
	/// <summary>
	/// Uses nowBought as last set and does not read PlayerPrefs, so the pressed texture follows the
	/// most recent GUI2SetUp or BoughtTrack.
	/// </summary>
	public virtual void GUI2SetDown(){
		if (nowPlaying == 30) {
			guiTexture.texture = backgroundTF;
		}else if (nowBought) {
			guiTexture.texture = backgroundTB;
		}else if(!nowBought){
			guiTexture.texture = backgroundTD;
		}
	}	
	
	
	/// <summary>
	/// Only the value 30 sets the flag, and nothing here clears it.
	/// </summary>
	public virtual void BoughtTrack(Notification notification){
		boughtTrack = Convert.ToInt32(notification.data);
		if(boughtTrack == 30) {nowBought = true;}
	}
	
	
	public virtual void Main() {
	}
}
