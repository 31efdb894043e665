/// <summary>
/// Shows the menu button for track 24 as a GUITexture that stays hidden until a move notification
/// arrives. A positive target x fades the button in to alpha 0.5 and then slides it at 250 pixels
/// per second, with the direction set by comparing the notified countT to the count where it last
/// settled. A zero target fades the button out and switches off touch. On touch it shows down
/// textures, and on release it plays its clip and posts "ButtonPressedTrack" with 24. Saved
/// "Track23" decides locking, "Track24" decides bought and "TrackSelected" decides the got-it
/// texture.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
public class UseThisOneTrack24 : UnityEngine.MonoBehaviour {
	
	
	private int touchNumber = 0;
	
	public UnityEngine.Texture2D textureBuy;
	
	public UnityEngine.Texture2D textureBuyNot;
	
	public UnityEngine.Texture2D textureBuyDown;
	
	public UnityEngine.Texture2D textureBuyDownNot;
	
	public UnityEngine.Texture2D textureGotIt;
	
	public UnityEngine.Texture2D textureLock;
	
	public UnityEngine.Texture2D textureGotItDown;
	
	public UnityEngine.AudioClip sound;
	
	private float volume = 4f;
	
	private UnityEngine.AudioSource _audio;
	
	/// <summary>
	/// Slide target; zero asks for a fade-out instead.
	/// </summary>
	private float movPos = 0;
	
	private bool Moves = false;
	
	private bool Working = false;
	
	private bool On = false;
	
	private float pos;
	
	private int countT;
	
	/// <summary>
	/// Count at the last settled slide; an equal countT means no movement.
	/// </summary>
	private int go = 1;
	
	private bool init = false;
	
	/// <summary>
	/// Set while locked; Update and GUI2SetTrack both check it before changing the texture.
	/// </summary>
	private bool workTex = false;
	
	/// <summary>
	/// Marks a button shown by a move notification; only then can WorkingT re-enable touch.
	/// </summary>
	private bool LockedTexture = true;
	
	private int selectTrack = 0;
	
	private int boughtTr = 0;
	
	private bool bought = false;
	
	private int lockTrack = 0;
	
	public virtual void Start() {
		guiTexture.enabled=false;
		// Observers:
		
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB24");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB24");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		// End Observers;
		
		// Functions
		TexturePosition();
		go = 1;
		movPos = 0;
		pos = guiTexture.pixelInset.x;
		Working = false;
		// Touch starts blocked, and Locked at the end of Start lifts this only for an unlocked
		// track.
		workTex = true;
		LockedTexture = false;
		// End Functions

		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack"); 
		
		selectTrack = 0;

		// The source is added at runtime and plays the inspector clip once per released touch.
		_audio = (UnityEngine.AudioSource)gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		_audio.loop = false; 
		_audio.playOnAwake  = false; 
		_audio.clip = sound; 
		_audio.volume = volume;	

		GUI2SetCheck();
		
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB"); 

		Locked();
		
	}
	
	public virtual void Update() {
		
		// Touch
		int i = 0; 
		// Every touch this frame is tested against the button rectangle.
		for( ; i < UnityEngine.Input.touchCount; i++) { 
		UnityEngine.Touch touch = UnityEngine.Input.GetTouch (i); 
		
		// For Select
		if(touch.phase ==UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(touch.position)&&Working&& !workTex) GUI2SetUp();
		if(touch.phase ==UnityEngine.TouchPhase.Stationary && this.guiTexture.HitTest(touch.position)&&Working&& !workTex) GUI2SetDown();
		// Check for Special Button or something
		if(touch.phase ==UnityEngine.TouchPhase.Ended && this.guiTexture.HitTest(touch.position)&&Working&& !workTex){ 
					touchNumber++;
					_audio.Play();
					// The payload 24 tells listeners which button was released.
					NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack",24); 		
					GUI2SetUp();
					}
		
		
		}
		// End Touch
		
		// Color Spects;
		if(On){
			
			// Fading out at 0.5 per second; on reaching zero the texture is disabled and touch
			// turns off.
			if(this.guiTexture.color.a > 0){
			float Alpha = guiTexture.color.a-UnityEngine.Time.deltaTime *0.5f;
			UnityEngine.Color color = guiTexture.color;
			color.a = Alpha;
			guiTexture.color = color;
		}
			else if(!(this.guiTexture.color.a > 0)){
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
			
			// Fading in at the same rate up to 0.5; the clamp then sets init so Movement starts
			// this frame.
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
					init = true;
					Moves = false;
				}
		}
		
		// Movement after SetTrack;
		if(init) Movement();
		// End Spects;
	}
	
	/// <summary>
	/// When the texture is hidden, a positive target makes it visible at alpha 0 first. The check
	/// after that then holds as well and starts the fade-in. Zero fades out only a visible button.
	/// </summary>
	public virtual void MoveBackTrackB24(Notification note) {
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
			// On a button that was already showing, this stops a pending fade-out so the new
			// target is reached visibly.
			if(guiTexture.enabled == no){
				On = false;
				Moves = true;
			}
		}
	}
	
	/// <summary>
	/// Follows the same rules as MoveBackTrackB24; the direction is decided later in Movement.
	/// </summary>
	public virtual void MoveAheadTrackB24(Notification note) {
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
				On = false;
				Moves = true;
			}
		}
	}
	
	public virtual void CountT(Notification note) {
		countT = System.Convert.ToInt32(note.data);
	}
	
	/// <summary>
	/// Example: countT 3 with go 2 moves left while pos exceeds movPos, then snaps, sets go to 3
	/// and restores Working. Meanwhile Working stays false, so touches are ignored mid-slide.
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
	/// Example for 1280x720: x = 1280 − (175 + 256) + 206.25/8 ≈ 874.8, y = 101.25, width ≈ 206.25
	/// and height ≈ 48.5.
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
	
	/// <summary>
	/// Does nothing after a fade-out, because that clears LockedTexture.
	/// </summary>
	public virtual void WorkingT() {
		if(LockedTexture) Working = true;
	}
	
	/// <summary>
	/// Without a saved selection, selectTrack stays 0 and no track shows as chosen.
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
	/// The button unlocks when the payload is at least 23; for example, 22 shows textureLock and
	/// keeps touch blocked.
	/// </summary>
	public virtual void LockedA(Notification note) {
		lockTrack = System.Convert.ToInt32(note.data);
		if(lockTrack >= 23){
			workTex = false;
			GUI2SetUp();
		}
		else{
			guiTexture.texture = this.textureLock;
			workTex = true;
		}
	}
	
	/// <summary>
	/// Rechecks the saved "Track23" flag when notified; any value other than 1, including a missing
	/// key, keeps the lock.
	/// </summary>
	public virtual void LockedB() {
					if(UnityEngine.PlayerPrefs.GetInt("Track23")==1){
					workTex = false;
					GUI2SetUp();
					}
					else{
					guiTexture.texture = this.textureLock;
					workTex = true;
					}
	}
	
	public virtual void Locked() {
					if(UnityEngine.PlayerPrefs.GetInt("Track23")==1){
					workTex = false;
					GUI2SetUp();
					}
					else{
					guiTexture.texture = this.textureLock;
					workTex = true;
					}
	}
	
	/// <summary>
	/// Bought only when "Track24" holds exactly 1; no key or any other value gives false.
	/// </summary>
	public virtual void GUI2SetCheckBought() {
		if(UnityEngine.PlayerPrefs.HasKey("Track24")){
			if(UnityEngine.PlayerPrefs.GetInt("Track24") == 1)	bought = true;
			else if(UnityEngine.PlayerPrefs.GetInt("Track24") != 1)	bought = false;
		}
		else if(!UnityEngine.PlayerPrefs.HasKey("Track24")) bought = false;
	}
	
	public virtual void GUI2SetTrack(Notification note) {
		selectTrack = System.Convert.ToInt32(note.data);
		if(!workTex){
			GUI2SetUp();
		}
	}
	
	/// <summary>
	/// The selected track shows textureGotIt; otherwise the bought flag is refreshed and decides
	/// between textureBuy and textureBuyNot.
	/// </summary>
	public virtual void GUI2SetUp() {
		if(selectTrack == 24)guiTexture.texture = this.textureGotIt;
		else{
			GUI2SetCheckBought();
			if(bought) guiTexture.texture = this.textureBuy;
			else if(!bought) guiTexture.texture = this.textureBuyNot;
		}
	}
	
	/// <summary>
	/// Down texture uses the cached bought flag, which a Began touch has just refreshed through
	/// GUI2SetUp.
	/// </summary>
	public virtual void GUI2SetDown() {
		if(selectTrack == 24) guiTexture.texture = this.textureGotItDown;
		else if(bought) 	guiTexture.texture = this.textureBuyDown;
		else if(!bought) guiTexture.texture = this.textureBuyDownNot;
	}
	
	/// <summary>
	/// Only the payload 24 sets bought; other values leave it unchanged.
	/// </summary>
	public virtual void BoughtTrack(Notification note) {
   		boughtTr = System.Convert.ToInt32(note.data);
   		if(boughtTr == 24) bought = true;
	}
	
	public virtual void Main() {}
}
