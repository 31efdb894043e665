using UnityEngine;

/// <summary>
/// Button for track 10. It stays hidden until a slide notification with a positive target arrives.
/// Touches are only acted on while it is settled in place and unlocked.
/// </summary>
[System.Serializable]
[RequireComponent (typeof (GUITexture))]
public class UseThisOneTrack10 : MonoBehaviour {

	int TrackButtonPressed;
	
	// Use this for initialization
	public virtual void Start () {
		// Hidden until MoveBackTrackB10 or MoveAheadTrackB10 sends a positive target x.
		guiTexture.enabled = false;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"MoveBackTrackB10");
		NotificationCenter.DefaultCenter().AddObserver(this,"MoveAheadTrackB10");
		NotificationCenter.DefaultCenter().AddObserver(this,"CountT");
		
		// This must run before DistanceX is read below, so the slide starts from the position
		// scaled to the screen rather than the one set in the editor.
		TexturePosition();
		
		// Switch holds the carousel index this button last settled at. Movement compares CountRef
		// against it to pick the slide direction.
		Switch = 1;
		
		MoveTexture = 0;
		DistanceX = guiTexture.pixelInset.x;
		
		Actualizate = false;
		Blocked = true;
		Working = false;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this,"GUI2SetTrack");
		
		GUI2SetTrackSelected = 0;
		
		// The click sound source is added at runtime, so the prefab needs no AudioSource of its
		// own.
		SetFadeIn = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
    	
		SetFadeIn.loop = false;
        SetFadeIn.playOnAwake = false;
        SetFadeIn.clip = ButtonSound;
        SetFadeIn.volume = VSound;
		
		// Reads the saved selection first, so that the texture chosen in Locked below reflects it.
		GUI2SetCheck();
		
		NotificationCenter.DefaultCenter().AddObserver(this,"LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this,"LockedB");
		// Sets the first texture and the lock state from the saved Track9 flag, with no need to
		// wait for a notification.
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
		for(int f= 0; f < Input.touchCount; f++){
		var touch = Input.GetTouch(f);
        // The following else binds to the inner if. So the locked notice and click only fire when
        // a touch begins on the button while it is blocked and the carousel is showing it.
        if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) if (Actualizate && !Blocked) GUI2SetUp();
		else if (Blocked && Working) {NotificationCenter.DefaultCenter().PostNotification(this,"LockedGUIV");  SetFadeIn.Play(); }
		
		// While a finger rests on the button, it shows the pressed artwork.
		if(touch.phase == TouchPhase.Stationary && guiTexture.HitTest(touch.position)) if (Actualizate && !Blocked) GUI2SetDown();
		else if (Blocked && Working) NotificationCenter.DefaultCenter().PostNotification(this,"LockedGUIV");
		
		// Only a release on the button while settled and unlocked counts as a press. It announces
		// 10 as the chosen track.
		if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Actualizate && !Blocked) { 
		TrackButtonPressed++; 
		SetFadeIn.Play();
		NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",10);
		
		GUI2SetUp();
		}
		}
		
		// Fading out wins over fading in. At 0.5 alpha per second, the usual 0.5 alpha takes about
		// one second to reach 0.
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
				// Once fully transparent, the button is disabled and stops taking touches until it
				// is shown again.
				guiTexture.enabled = false; 
				Actualizate = false; 
				Working = false;
			}
		}
		else if (FadingIn) {
			// Fades in to half alpha, not full. From 0 this takes about one second.
			if (guiTexture.color.a < 0.5f){
				Color shown = guiTexture.color;
				shown.a += Time.deltaTime * 0.5f;
				guiTexture.color = shown;
		} else if  (!(guiTexture.color.a < 0.5f)) {
				Color half = guiTexture.color;
				half.a = 0.5f;
				guiTexture.color = half;
				// Sliding only begins once the fade-in has finished.
				Runner = true; 
				FadingIn = false;
			}
		}
		
		if (Runner) {Movement();}
	}

// At this point is a function that will move the Guitexture, all the variables and classes are in the beginning of the class. You can understand how this works if 
// you take a look to the classes related and NotificationCenter.
bool Stop;

/// <summary>
/// The data is the target x in pixels. Zero hides the button, a positive value shows it and slides
/// it there, and a negative value is ignored.
/// </summary>
public virtual void MoveBackTrackB10(Notification m){
var Distance = System.Convert.ToSingle(m.data);
MoveTexture = Distance;

if (MoveTexture == 0) {
// Only starts a fade-out if something is visible. A second zero while already hidden does nothing.
if (guiTexture.color.a > 0) { Stop = true; }
} else if (!(MoveTexture <= 0)) {
if (!guiTexture.enabled){
			guiTexture.enabled = true;
		// A newly enabled button starts from fully transparent, so the fade-in is visible.
		Color start = guiTexture.color; start.a = 0; guiTexture.color = start;
				FadingIn = true;
				Actualizate = true; Working = true;
		
			} else if (guiTexture.enabled == true) {Stop = false; FadingIn = true;
			}
}
}

public virtual void MoveAheadTrackB10(Notification k){
var Distance = System.Convert.ToSingle(k.data);
MoveTexture = Distance;

if (MoveTexture == 0) {
if (guiTexture.color.a > 0) { Stop = true; }
} else if (!(MoveTexture <= 0)) {
if (!guiTexture.enabled){
			guiTexture.enabled = true;
		Color start = guiTexture.color; start.a = 0; guiTexture.color = start;
			
				FadingIn = true;
				Actualizate = true; Working = true;
			
			} else if (guiTexture.enabled == true) {Stop = false; FadingIn = true;
			}
}
}

int CountRef;

/// <summary>
/// Latest carousel index. Movement slides left when it grows past Switch and right when it falls
/// below.
/// </summary>
public virtual void CountT(Notification l){
	var Count = System.Convert.ToInt32(l.data);
	CountRef = Count;
}

// Visually Movement leaded by functions and variables used in that. 

public virtual void Movement () {
// Moves 250 pixels per second toward MoveTexture. Presses are refused while moving, and the
// position snaps exactly onto the target on arrival.
if (CountRef > Switch) {
	if (DistanceX > MoveTexture){
		Rect inset = this.guiTexture.pixelInset;
		inset.x = this.guiTexture.pixelInset.x - Time.deltaTime * 250;
		this.guiTexture.pixelInset = inset;
		DistanceX = this.guiTexture.pixelInset.x;
		Actualizate = false;
	} else if (!(DistanceX > MoveTexture)) {
		Rect Falopa = this.guiTexture.pixelInset;
		Falopa.x = MoveTexture;
		this.guiTexture.pixelInset = Falopa;
		Runner = false;
		DistanceX = MoveTexture;
		// Recording the arrived index makes later frames take the equal branch and stop.
		Switch = CountRef;
		Actualizate = true;
	}
} else if (CountRef < Switch) {
	if (DistanceX < MoveTexture){
		Rect inset = this.guiTexture.pixelInset;
		inset.x = this.guiTexture.pixelInset.x + Time.deltaTime * 250;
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
	Runner = false;
}
}

// This is all related to the texture position on the screen. When the resolution changes, this function will solve the error.

public virtual void TexturePosition(){
// Example on a 1024x768 screen: 1024 - (140 + 204.8) + 165/8 ≈ 699.8 for x. y is 108, width is
// about 165 and height is about 51.75. The inset is written back after each field because Rect is
// a struct copy.
var x1 = Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f) + Screen.width / 100f * 16.113281f / 8f;
Rect inset = this.guiTexture.pixelInset;
inset.x = x1;
this.guiTexture.pixelInset = inset;

var x2 = Screen.height / 100f * 14.0625f;
inset = this.guiTexture.pixelInset;
inset.y = x2;
this.guiTexture.pixelInset = inset;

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
/// Re-enables presses only if the button was shown by a slide notification and not yet faded out.
/// </summary>
public virtual void WorkingT(){

	if (Working) {Actualizate = true;}
}

// This is a verification that will locate the last track that was selected by the PlayerPrefs and be the texture follow this track.
public virtual void GUI2SetCheck(){
	if (PlayerPrefs.HasKey("TrackSelected")) {
	GUI2SetTrackSelected = PlayerPrefs.GetInt("TrackSelected");
} else if (!PlayerPrefs.HasKey("TrackSelected")) {
	// With no saved selection, 0 matches no track, so the unselected artwork is used.
	GUI2SetTrackSelected = 0;
}
}

int UNO;

public virtual void LockedA(Notification b){
UNO = System.Convert.ToInt32(b.data);
// An unlock level of 9 or more unlocks this button. Lower levels show the plain Track artwork and
// block it.
if (UNO >= 9) {Blocked = false; GUI2SetUp();}
else {this.guiTexture.texture = Track; Blocked = true;}
}

public virtual void LockedB(){
if (PlayerPrefs.GetInt("Track9") == 1) {Blocked = false; GUI2SetUp();}
else {this.guiTexture.texture = Track;  Blocked = true;}
}

/// <summary>
/// Same rule as LockedB, applied once at start.
/// </summary>
public virtual void Locked(){
if (PlayerPrefs.GetInt("Track9") == 1) {Blocked = false; GUI2SetUp();
}
else {this.guiTexture.texture = Track;  Blocked = true;
}
}

//This function is very similar to GUI2Check function but while this functions only serve to do a GUI2Check just one time this function is for buying. 

public virtual void GUI2SetCheckBought(){
	// A missing key and any value other than 1 both count as not bought.
	if (PlayerPrefs.HasKey("Track10")) {	
	if (PlayerPrefs.GetInt("Track10") == 1){
					Bought = true;
				} else if (PlayerPrefs.GetInt("Track10") != 1) {
					Bought = false;
		}
} else if (!PlayerPrefs.HasKey("Track10")){
	Bought = false;
}
}

public virtual void GUI2SetTrack (Notification _){
	// The selection is always kept; the artwork is redrawn only while the button is unlocked.
	GUI2SetTrackSelected = System.Convert.ToInt32(_.data);
	if (!Blocked) {
	GUI2SetUp();}
}

// Changes the texture depending on a variable and the PlayerPrefs values.

public virtual void GUI2SetUp(){
	// The selected artwork wins over the bought state. Any other value rereads the bought flag
	// from PlayerPrefs.
	if (GUI2SetTrackSelected == 10) {	this.guiTexture.texture = TrackSelected;
	} else {	
				GUI2SetCheckBought();
	if (Bought){	this.guiTexture.texture = TrackSelectedBuy;
				} else if (!Bought) {
					this.guiTexture.texture = ReadyTrackSelected;
					}
				}
}
public virtual void GUI2SetDown(){
			// Uses Bought as last set by GUI2SetCheckBought or BoughtTrack, without rereading
			// PlayerPrefs.
			if (GUI2SetTrackSelected == 10) {	this.guiTexture.texture = TrackSelectedDown;
					} else 
			if (Bought){	this.guiTexture.texture = TrackSelectedBuyDown;
				} else if (!Bought) {
					this.guiTexture.texture = TrackDown;} 
}

// This function is related to the bonus that the game have of change the color of buttons. 

public virtual void BoughtTrack (Notification v){
	var Bonus = System.Convert.ToInt32(v.data);
	BuyTrack = Bonus;
	
	// Only a bonus naming track 10 marks it bought. The next GUI2SetUp on an unselected button
	// replaces this with the saved flag.
	if (BuyTrack == 10) {
		Bought = true;
	}
}



public virtual void Main () {}
}
