/// <summary>
/// Drives one touch button, bound to track 23, in a track menu that scrolls sideways; the button is
/// drawn with a GUITexture that starts hidden. A move notification carries a target x. A positive
/// value fades the button in to half alpha and then slides it at 250 pixels per second toward that
/// x, while zero fades it out and disables it. Touches swap between up and down textures, and a
/// finished touch plays a sound and posts "ButtonPressedTrack" with 23. PlayerPrefs pick the
/// texture: "Track22" locks or unlocks the button, "Track23" marks it bought and "TrackSelected"
/// marks it chosen.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
public class UseThisOneTrack23 : UnityEngine.MonoBehaviour {
	
	
	private int touchNumber = 0;
	
	public UnityEngine.Texture2D textureGotIt;
	
	public UnityEngine.Texture2D textureBuyNot;
	
	public UnityEngine.Texture2D textureBuyDownNot;
	
	public UnityEngine.Texture2D textureBuy;
	
	public UnityEngine.Texture2D textureBuyDown;
	
	public UnityEngine.Texture2D textureLockNot;
	
	public UnityEngine.Texture2D textureGotItDown;
	
	public UnityEngine.AudioClip sound;
	
	private float volume = 4f;
	
	private UnityEngine.AudioSource _audio;
	
	/// <summary>
	/// Target x from the last move notification; 0 means hide.
	/// </summary>
	private float movPos = 0;
	
	private bool Moves = false;
	
	/// <summary>
	/// Touch gate: false while sliding or faded out, true once a slide settles or a move
	/// notification shows the button.
	/// </summary>
	private bool Working = false;
	
	private bool On = false;
	
	private float pos;
	
	private int countT;
	
	/// <summary>
	/// The countT value at which the last slide settled; Movement compares the two to choose a
	/// direction.
	/// </summary>
	private int go = 1;
	
	private bool init = false;
	
	/// <summary>
	/// True while the lock texture is shown; it blocks touches and GUI2SetTrack redraws.
	/// </summary>
	private bool workTex = false;
	
	private bool LockedTexture = true;
	
	private int selectTrack = 0;
	
	private int boughtTr = 0;
	
	/// <summary>
	/// Cached by GUI2SetCheckBought; GUI2SetDown reads it without rereading PlayerPrefs.
	/// </summary>
	private bool bought = false;
	
	private int lockTrack = 0;
	
	public virtual void Start() {
		guiTexture.enabled=false;
		// Observers:
		
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB23");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB23");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		// End Observers;
		
		// Functions
		TexturePosition();
		go = 1;
		movPos = 0;
		// Read after TexturePosition, so the first slide starts from the computed layout x.
		pos = guiTexture.pixelInset.x;
		Working = false;
		workTex = true;
		LockedTexture = false;
		// End Functions

		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack"); 
		
		selectTrack = 0;

		_audio = (UnityEngine.AudioSource)gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		_audio.loop = false; 
		_audio.playOnAwake  = false; 
		_audio.clip = sound; 
		_audio.volume = volume;	

		GUI2SetCheck();
		
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB"); 

		// Runs after GUI2SetCheck so that, when unlocked, GUI2SetUp compares against the stored
		// selection.
		Locked();
		
	}
	
	public virtual void Update() {
		
		// Touch
		int i = 0; 
		// A hit counts only while Working is true and workTex is false, so a sliding, hidden or
		// locked button ignores touches.
		for( ; i < UnityEngine.Input.touchCount; i++) { 
		UnityEngine.Touch touch = UnityEngine.Input.GetTouch (i); 
		
		// For Select
		if(touch.phase ==UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(touch.position)&&Working&& !workTex) GUI2SetUp();
		// A held, unmoving touch shows the down texture, chosen from bought as cached by the last
		// GUI2SetUp.
		if(touch.phase ==UnityEngine.TouchPhase.Stationary && this.guiTexture.HitTest(touch.position)&&Working&& !workTex) GUI2SetDown();
		// Check for Special Button or something
		if(touch.phase ==UnityEngine.TouchPhase.Ended && this.guiTexture.HitTest(touch.position)&&Working&& !workTex){ 
					touchNumber++;
					_audio.Play();
					NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack",23); 		
					GUI2SetUp();
					}
		
		
		}
		// End Touch
		
		// Color Spects;
		if(On){
			
			// Alpha falls 0.5 per second, so a fade from the shown level of 0.5 takes about one
			// second.
			if(this.guiTexture.color.a > 0){
			float Alpha = guiTexture.color.a-UnityEngine.Time.deltaTime *0.5f;
			UnityEngine.Color color = guiTexture.color;
			color.a = Alpha;
			guiTexture.color = color;
		}
			else if(!(this.guiTexture.color.a > 0)){
				// At zero the button is hidden and touch is disabled, and LockedTexture is cleared
				// so WorkingT cannot wake it.
				On = false;
				int Alpha = 0;
				UnityEngine.Color color = guiTexture.color;
				color.a = Alpha;
				guiTexture.color = color;
				guiTexture.enabled = false;
				Working = false;
				LockedTexture = false;
	
			}
		}
		
		// init Pos
		if(Moves){
			
			if(this.guiTexture.color.a < 0.5f){	
				float Alpha = guiTexture.color.a+UnityEngine.Time.deltaTime *0.5f;
				UnityEngine.Color color = guiTexture.color;
				color.a = Alpha;
				guiTexture.color = color;
			}
				else if(!(this.guiTexture.color.a < 0.5f)){
					float Alpha = 0.5f;
					UnityEngine.Color color = guiTexture.color;
					color.a = Alpha;
					guiTexture.color = color;
					// Setting init here makes Movement run later in this same frame.
					init = true;
					Moves = false;
				}
		}
		
		// Movement after SetTrack;
		if(init) Movement();
		// End Spects;
	}
	
	/// <summary>
	/// A zero payload fades the button out only if it is still visible. A positive payload first
	/// shows it from alpha 0 when hidden. A negative payload only stores movPos.
	/// </summary>
	public virtual void MoveBackTrackB23(Notification note) {
		bool no = true;
		movPos = System.Convert.ToSingle(note.data);
		if(movPos == 0){
			if(this.guiTexture.color.a > 0){
				On = true;
				Moves = false;
			}
		}
		else if(movPos > 0){
			if(!(guiTexture.enabled)){
				guiTexture.enabled = true;
				float Alpha = 0;
				UnityEngine.Color color = guiTexture.color;
				color.a = Alpha;
				guiTexture.color = color;
				Moves = true;
				Working = true;
				LockedTexture = true;
			}
			// This also runs just after the branch above enables the texture. On a button already
			// shown, it cancels a running fade-out and restarts the fade-in, which jumps straight
			// to init when alpha is already 0.5.
			if(guiTexture.enabled == no){
				Moves = true;
				On = false;
			}
		}
	}
	
	/// <summary>
	/// Same steps as MoveBackTrackB23; the slide direction comes from countT, not from which
	/// notification fired.
	/// </summary>
	public virtual void MoveAheadTrackB23(Notification note) {
		bool no = true;
		movPos = System.Convert.ToSingle(note.data);
		if(movPos == 0){
			if(this.guiTexture.color.a > 0){
				On = true;
				Moves = false;
			}
		}
		else if(movPos > 0){
			if(!(guiTexture.enabled)){
				guiTexture.enabled = true;
				float Alpha = 0;
				UnityEngine.Color color = guiTexture.color;
				color.a = Alpha;
				guiTexture.color = color;
				Moves = true;
				Working = true;
				LockedTexture = true;
			}
			if(guiTexture.enabled == no){
				Moves = true;
				On = false;
			}
		}
	}
	
	public virtual void CountT(Notification note) {
		countT = System.Convert.ToInt32(note.data);
	}
	
	/// <summary>
	/// A countT above go slides left and one below go slides right, snapping to movPos once it is
	/// passed. Example: pos 700, movPos 500 and frames of 0.02 s move 5 pixels each, so about 40
	/// frames pass before the snap.
	/// </summary>
	public virtual void Movement() {
		if(countT > go){
			if(pos > movPos){
				float newPos = guiTexture.pixelInset.x -UnityEngine.Time.deltaTime *250;
				UnityEngine.Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = newPos;
				guiTexture.pixelInset = pixelInset;				
				pos = guiTexture.pixelInset.x;
				Working = false;
			}
			else if (!(pos > movPos)){
				float newPos = movPos;
				UnityEngine.Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = newPos;
				guiTexture.pixelInset = pixelInset;
				init = false;
				pos = movPos;
				go = countT;
				Working = true;
			}
		}
		else if(countT < go){
			if(pos < movPos){
				float newPos = guiTexture.pixelInset.x +UnityEngine.Time.deltaTime *250;
				UnityEngine.Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = newPos;
				guiTexture.pixelInset = pixelInset;	
				pos = guiTexture.pixelInset.x;
				Working = false;
			}
			else if (!(pos < movPos)){
				float newPos = movPos;
				UnityEngine.Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = newPos;
				guiTexture.pixelInset = pixelInset;		
				init = false;
				pos = movPos;
				go = countT;
				Working = true;
			}
		}
		else if (countT == go)init = false;
	}
	
	/// <summary>
	/// Lays the button out as percentages of the screen. On 1024x768, x is 1024 − (140 + 204.8) +
	/// 165/8 ≈ 699.8, y is 108, width 165 and height 51.75.
	/// </summary>
	public virtual void TexturePosition() {
		var x = (UnityEngine.Screen.width - ((UnityEngine.Screen.width/100f*13.671875f)+(UnityEngine.Screen.width/100f*20f))) + UnityEngine.Screen.width/100f*16.113281f/8f;
		var pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;
		var y =  UnityEngine.Screen.height/100f*14.0625f;
		var pixelInset1 = guiTexture.pixelInset;
		pixelInset1.y = y;
		guiTexture.pixelInset = pixelInset1;
		var w = UnityEngine.Screen.width/100f*16.113281f;
		var pixelInset2 = guiTexture.pixelInset;
		pixelInset2.width = w;
		guiTexture.pixelInset = pixelInset2;
		var h = UnityEngine.Screen.height/100f*6.7382812f;
		var pixelInset3 = guiTexture.pixelInset;
		pixelInset3.height = h;
		guiTexture.pixelInset = pixelInset3;
	}
	
	public virtual void WorkingT() {
		if(LockedTexture) Working = true;
	}
	
	/// <summary>
	/// A missing key leaves selectTrack at 0, which matches no track.
	/// </summary>
	public virtual void GUI2SetCheck() {
		if(UnityEngine.PlayerPrefs.HasKey("TrackSelected")){
			selectTrack = UnityEngine.PlayerPrefs.GetInt("TrackSelected");
		}
		else if(!UnityEngine.PlayerPrefs.HasKey("TrackSelected")){
			selectTrack = 0;
		}
	}
	
	/// <summary>
	/// A payload of 22 or more unlocks the button, while 21 keeps the lock texture and blocks
	/// touch.
	/// </summary>
	public virtual void LockedA(Notification note) {
		lockTrack = System.Convert.ToInt32(note.data);
		if(lockTrack >= 22){
			workTex = false;
			GUI2SetUp();
		}
		else{
			guiTexture.texture = this.textureLockNot;
			workTex = true;
		}
	}
	
	public virtual void LockedB() {
					if(UnityEngine.PlayerPrefs.GetInt("Track22")==1){
					workTex = false;
					GUI2SetUp();
					}
					else{
					guiTexture.texture = this.textureLockNot;
					workTex = true;
					}
	}
	
	/// <summary>
	/// GetInt returns 0 for a missing key, so only a stored 1 unlocks.
	/// </summary>
	public virtual void Locked() {
					if(UnityEngine.PlayerPrefs.GetInt("Track22")==1){
					workTex = false;
					GUI2SetUp();
					}
					else{
					guiTexture.texture = this.textureLockNot;
					workTex = true;
					}
	}
	
	public virtual void GUI2SetCheckBought() {
		if(UnityEngine.PlayerPrefs.HasKey("Track23")){
			if(UnityEngine.PlayerPrefs.GetInt("Track23") == 1)	bought = true;
			else if(UnityEngine.PlayerPrefs.GetInt("Track23") != 1)	bought = false;
		}
		else if(!UnityEngine.PlayerPrefs.HasKey("Track23")) bought = false;
	}
	
	/// <summary>
	/// The selection is always stored, but a locked button is not redrawn and keeps its lock
	/// texture.
	/// </summary>
	public virtual void GUI2SetTrack(Notification note) {
		selectTrack = System.Convert.ToInt32(note.data);
		if(!workTex){
			GUI2SetUp();
		}
	}
	
	/// <summary>
	/// Selection wins over purchase; for an unselected button, PlayerPrefs are reread to pick the
	/// bought or not-bought texture.
	/// </summary>
	public virtual void GUI2SetUp() {
		if(selectTrack == 23)guiTexture.texture = this.textureGotIt;
		else{
			GUI2SetCheckBought();
			if(bought) guiTexture.texture = this.textureBuy;
			else if(!bought) guiTexture.texture = this.textureBuyNot;
		}
	}
	
	public virtual void GUI2SetDown() {
		if(selectTrack == 23) guiTexture.texture = this.textureGotItDown;
		else if(bought) 	guiTexture.texture = this.textureBuyDown;
		else if(!bought) guiTexture.texture = this.textureBuyDownNot;
	}
	
	/// <summary>
	/// Only a payload of 23 sets bought, and a later GUI2SetUp on an unselected button overwrites
	/// it from PlayerPrefs.
	/// </summary>
	public virtual void BoughtTrack(Notification note) {
   		boughtTr = System.Convert.ToInt32(note.data);
   		if(boughtTr == 23) bought = true;
	}
	
	public virtual void Main() {}
}
