/*
 * Drives one track button in a horizontal strip of GUITextures. A move notification with a
 * positive distance fades it in, then slides it toward that x position, and a zero distance fades
 * it out. Start registers notification observers, sizes the inset from screen percentages and
 * attaches an AudioSource for the press sound. Update swaps pressed and released artwork on touch,
 * posts ButtonPressedTrack with 11 on release, then advances any fade and calls Movement while
 * Runner is set. Actualizate gates touches: it is cleared while sliding or hidden and set again
 * once the button settles.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof (GUITexture))]
public class UseThisOneTrack11 : MonoBehaviour {

	int TrackButtonPressed;
	
	// Use this for initialization
	public virtual void Start () {
		guiTexture.enabled = false;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"MoveBackTrackB11");
		NotificationCenter.DefaultCenter().AddObserver(this,"MoveAheadTrackB11");
		NotificationCenter.DefaultCenter().AddObserver(this,"CountT");
		
		TexturePosition();
		
		// Switch holds the count the button last settled at, and Movement compares CountRef with
		// it to pick a direction, so a first count of 1 causes no slide.
		Switch = 1;
		
		MoveTexture = 0;
		// DistanceX mirrors pixelInset.x so Movement can test it against the MoveTexture target.
		DistanceX = guiTexture.pixelInset.x;
		
		Actualizate = false;
		Blocked = false;
		Working = false;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this,"GUI2SetTrack");
		
		GUI2SetTrackSelected = 0;
		
		// The AudioSource is added at runtime and reused for every release; with loop and
		// playOnAwake off it plays once per SetFadeIn.Play call.
		SetFadeIn = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
    	
		SetFadeIn.loop = false;
        SetFadeIn.playOnAwake = false;
        SetFadeIn.clip = ButtonSound;
        SetFadeIn.volume = VSound;
		
		GUI2SetCheck();
		
		Locked();
		
	}
	
	public AudioClip ButtonSound;
	float VSound = 4;
	AudioSource SetFadeIn;
	
	public Texture2D TrackSelected;
	public Texture2D TrackSelectedBuy;
	public Texture2D ReadyTrackSelected;
	public Texture2D Track;
	public Texture2D TrackDown;
	public Texture2D TrackSelectedDown;
	public Texture2D TrackSelectedBuyDown;
	
	float MoveTexture;
	float DistanceX;
	bool FadingIn;
	bool Runner;
	int Switch;
	bool Actualizate;
	bool Blocked;
	bool Working;
	int GUI2SetTrackSelected;
	int BuyTrack;
	bool Bought;
	
	// Update is called once per frame
	public virtual void Update () {
		// Each touch is tested on its own, so two fingers released on the button in the same frame
		// each count a press and post a notification.
		for(int index= 0; index < Input.touchCount; index++){
		var touch = Input.GetTouch(index);
        if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) if (Actualizate && !Blocked) GUI2SetUp();
		
		if(touch.phase == TouchPhase.Stationary && guiTexture.HitTest(touch.position)) if (Actualizate && !Blocked) GUI2SetDown();

		// A release counts the press, plays the sound, tells listeners this is button 11, then
		// restores the released artwork.
		if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Actualizate && !Blocked) { 
		TrackButtonPressed++; 
		SetFadeIn.Play();
		NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",11);
		
		GUI2SetUp();
		}
		}
		
		// Fade-out removes 0.5 alpha per second, so from 0.5 it takes about one second; at zero
		// the texture is disabled and touches stay ignored until a positive distance arrives.
		if (Stop) {
			if (guiTexture.color.a > 0) {
				Color faded = guiTexture.color;
				faded.a -= Time.deltaTime * 0.5f;
				guiTexture.color = faded;
			}
			else if (!(guiTexture.color.a > 0)) {
				Stop = false; 
				Color hidden = guiTexture.color;
				hidden.a = 0;
				guiTexture.color = hidden;
				guiTexture.enabled = false; 
				Actualizate = false; 
				Working = false;
			}
		}
		
		// Fade-in stops at 0.5 alpha rather than 1, and only once it clamps there does it set
		// Runner, so the slide starts after the fade finishes.
		if (FadingIn) {
			if (guiTexture.color.a < 0.5f){
				Color shown = guiTexture.color;
				shown.a += Time.deltaTime * 0.5f;
				guiTexture.color = shown;
		} else if  (!(guiTexture.color.a < 0.5f)) {
				Color half = guiTexture.color;
				half.a = 0.5f;
				guiTexture.color = half;
				Runner = true; 
				FadingIn = false;
			}
		}
		
		if (Runner) {Movement();}
	}

// At this point is a function that will move the Guitexture, all the variables and classes are in the beginning of the class. You can understand how this works if 
// you take a look to the classes related and NotificationCenter.
bool Stop;

public virtual void MoveBackTrackB11(Notification m){
var Distance = System.Convert.ToSingle(m.data);
MoveTexture = Distance;

// Zero distance hides the button: a fade-out starts only if something is visible, and FadingIn is
// cleared so the two fades cannot run together. A negative distance changes only MoveTexture.
if (MoveTexture == 0) {
if (guiTexture.color.a > 0) { Stop = true; FadingIn = false; }
} else if (!(MoveTexture <= 0)) {
// A hidden button is enabled at alpha 0 so the fade starts from transparent. A visible one cancels
// any fade-out and refades; already at 0.5, it clamps on the next frame and starts Runner.
if (!guiTexture.enabled){
			guiTexture.enabled = true;
		Color start = guiTexture.color; start.a = 0; guiTexture.color = start;
				FadingIn = true;
				Actualizate = true; Working = true;
		
			} else if (guiTexture.enabled == true) {FadingIn = true; Stop = false;
			}
}
}

/// <summary>
/// Handles this notification exactly as MoveBackTrackB11 does.
/// </summary>
public virtual void MoveAheadTrackB11(Notification k){
var Distance = System.Convert.ToSingle(k.data);
MoveTexture = Distance;

if (MoveTexture == 0) {
if (guiTexture.color.a > 0) { Stop = true; FadingIn = false; }
} else if (!(MoveTexture <= 0)) {
if (!guiTexture.enabled){
			guiTexture.enabled = true;
		Color start = guiTexture.color; start.a = 0; guiTexture.color = start;
			
				FadingIn = true;
				Actualizate = true; Working = true;
			
			} else if (guiTexture.enabled == true) {FadingIn = true; Stop = false;
			}
}
}

int CountRef;

public virtual void CountT(Notification l){
	var Count = System.Convert.ToInt32(l.data);
	CountRef = Count;
}

// Visually Movement leaded by functions and variables used in that. 

public virtual void Movement () {
// A higher count slides left at 250 px per second until x reaches MoveTexture, then snaps to it.
// For example, x 400 and target 300 at 60 fps move about 4.17 px per frame, about 24 frames.
if (CountRef > Switch) {
	if (DistanceX > MoveTexture){
		Rect inset = this.guiTexture.pixelInset;
		inset.x -= Time.deltaTime * 250;
		this.guiTexture.pixelInset = inset;
		DistanceX = this.guiTexture.pixelInset.x;
		Actualizate = false;
	} else if (!(DistanceX > MoveTexture)) {
		Rect Falopa = this.guiTexture.pixelInset;
		Falopa.x = MoveTexture;
		this.guiTexture.pixelInset = Falopa;
		Runner = false;
		DistanceX = MoveTexture;
		// Copying CountRef into Switch marks the slide finished, so later calls with the same
		// count fall to the equal branch.
		Switch = CountRef;
		Actualizate = true;
	}
} else if (CountRef < Switch) {
	if (DistanceX < MoveTexture){
		Rect inset = this.guiTexture.pixelInset;
		inset.x += Time.deltaTime * 250;
		this.guiTexture.pixelInset = inset;
		DistanceX = this.guiTexture.pixelInset.x;
		Actualizate = false;
	} else if (!(DistanceX < MoveTexture)) {
		Rect Falopa = this.guiTexture.pixelInset;
		Falopa.x = MoveTexture;
		this.guiTexture.pixelInset = Falopa;
		Runner = false;
		DistanceX = MoveTexture;
		Switch = CountRef;
		Actualizate = true;
	}
} else if (CountRef == Switch) {
	// Equal counts stop the runner without touching Actualizate.
	Runner = false;
}
}

// This is all related to the texture position on the screen. When the resolution changes, this function will solve the error.

public virtual void TexturePosition(){
// At a width of 1024 this is 1024 - (140 + 204.8) + 165 / 8 = 699.825.
var x1 = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f) + Screen.width / 100f * 16.113281f / 8f;
Rect inset = this.guiTexture.pixelInset;
inset.x = x1;
this.guiTexture.pixelInset = inset;

var x2 = Screen.height / 100f * 14.0625f;
inset = this.guiTexture.pixelInset;
inset.y = x2;
this.guiTexture.pixelInset = inset;

// At a width of 1024 the button is about 165 px wide.
var x3 = Screen.width / 100f * 16.113281f;
inset = this.guiTexture.pixelInset;
inset.width = x3;
this.guiTexture.pixelInset = inset;

var x4 = Screen.height / 100f * 6.7382812f;
inset = this.guiTexture.pixelInset;
inset.height = x4;
this.guiTexture.pixelInset = inset;

}
/// <summary>
/// Restores touch handling only for a button that a move notification showed and that has not faded
/// out since.
/// </summary>
public virtual void WorkingT(){
	if (Working) {Actualizate = true;}
}

// This is a verification that will locate the last track that was selected by the PlayerPrefs and be the texture follow this track.
public virtual void GUI2SetCheck(){
	// A missing key yields 0, which differs from 11, so GUI2SetUp shows unselected artwork.
	if (PlayerPrefs.HasKey("TrackSelected")) {
	GUI2SetTrackSelected = PlayerPrefs.GetInt("TrackSelected");
} else if (!PlayerPrefs.HasKey("TrackSelected")) {
	GUI2SetTrackSelected = 0;
}
}

int UNO;

public virtual void LockedA(Notification a){
UNO = System.Convert.ToInt32(a.data);
// A count of 10 or more redraws through GUI2SetUp; a lower count shows the plain Track artwork.
// Both paths leave Blocked false.
if (UNO >= 10) {Blocked = false; GUI2SetUp();}
else {this.guiTexture.texture = Track; Blocked = false;}
}

public virtual void LockedB(){
	if (PlayerPrefs.GetInt("Track10") == 1) {Blocked = false; GUI2SetUp();}
	else {this.guiTexture.texture = Track;  Blocked = false;}
}

public virtual void Locked(){
if (PlayerPrefs.GetInt("Track10") == 1) {Blocked = false; GUI2SetUp();
}
else {
	Blocked = false;
	GUI2SetUp();
}
}

//This function is very similar to GUI2Check function but while this functions only serve to do a GUI2Check just one time this function is for buying. 

public virtual void GUI2SetCheckBought(){
	// Bought is true only when Track11 is stored as 1; a missing key or any other value gives
	// false.
	if (PlayerPrefs.HasKey("Track11")) {	
	if (PlayerPrefs.GetInt("Track11") == 1){
					Bought = true;
				} else if (PlayerPrefs.GetInt("Track11") != 1) {
					Bought = false;
		}
	} else if (!PlayerPrefs.HasKey("Track11")){
		Bought = false;
	}
}

/// <summary>
/// The selection is always stored, but the artwork is redrawn only while the button is not Blocked.
/// </summary>
public virtual void GUI2SetTrack (Notification _){
	GUI2SetTrackSelected = System.Convert.ToInt32(_.data);
	if (!Blocked) {
	GUI2SetUp();}
}

// Changes the texture depending on a variable and the PlayerPrefs values.

public virtual void GUI2SetUp(){
	// The selected button shows TrackSelected; otherwise the purchase flag is re-read from
	// PlayerPrefs before the artwork is chosen.
	if (GUI2SetTrackSelected == 11) {	this.guiTexture.texture = TrackSelected;
	} else {	
				GUI2SetCheckBought();
	if (Bought){	this.guiTexture.texture = TrackSelectedBuy;
				} else if (!Bought) {
					this.guiTexture.texture = ReadyTrackSelected;
					}
				}
}
/// <summary>
/// Unlike GUI2SetUp, this uses the Bought value cached by the last check rather than reading
/// PlayerPrefs again.
/// </summary>
public virtual void GUI2SetDown(){
			if (GUI2SetTrackSelected == 11) {	this.guiTexture.texture = TrackSelectedDown;
					} else 
			if (Bought){	this.guiTexture.texture = TrackSelectedBuyDown;
				} else if (!Bought) {
					this.guiTexture.texture = TrackDown;} 
}

// This function is related to the bonus that the game have of change the color of buttons. 

public virtual void BoughtTrack (Notification v){
	// Only the value 11 sets Bought; any other value leaves it as it was.
	var Bonus = System.Convert.ToInt32(v.data);
	BuyTrack = Bonus;
	
	if (BuyTrack == 11) {
		Bought = true;
	}
}




public virtual void Main () {}
}
