/*
 * Drives the level start button, which opens the chosen level or, when that level is locked, the
 * "Store" scene. A "CheckLevel" notification carries the level number. Levels up to PPrefMaxLevel
 * unlock at once, and higher ones unlock through CheckPermission's PlayerPrefs keys. Update swaps
 * between the normal and lock textures as touches begin and move over the button, and when a touch
 * ends it calls Loding or opens the store.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof (GUITexture))] 

public class SelectLevelPLAY : MonoBehaviour {
	
	/// <summary>
	/// Starts false, so a tap before any CheckLevel notification unlocks a level sends the player
	/// to the "Store" scene.
	/// </summary>
	bool Permission = false;
	
	int i =0;
	
	public Texture2D texture;
	public Texture2D texture_pressed;
	public Texture2D lock_texture;
	public Texture2D lock_texture_pressed;
	
	public AudioClip click;
	float soundLevel = 4.0f;	
	
	AudioSource audio;
	
	private float s = 1.0f;
	
	/// <summary>
	/// Level number received by CheckLevel. PPrefLevelLoaded is its floor and selects both the
	/// permission check and the scene that Loding opens.
	/// </summary>
	private float PPrefLevelLoad;
	private int PPrefLevelLoaded;
	/// <summary>
	/// Levels at or below this are playable without any stored key.
	/// </summary>
	private float PPrefMaxLevel = 2;
	
	public virtual void  Start (){
		
		guiTexture.enabled = true;
		guiTexture.texture = texture;
		
		audio =  (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		
		audio.loop = false;
		audio.playOnAwake = false;
		audio.clip = click;
		audio.volume = soundLevel;
		
		
		TexturePosition();
		NotificationCenter.DefaultCenter().AddObserver(this,"CheckLevel");
		
		
		CheckPermission();
		
	}
	
	public virtual void  Awake (){
		
		// Runs before Start. With PPrefLevelLoaded still 0, no branch of CheckPermission matches,
		// so nothing changes yet.
		CheckPermission();
		
	}

	public virtual void  Update (){
		
		for (var i=0;i<Input.touchCount;i++){
			Touch touch = Input.GetTouch(i);
	
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){
			
							if(Permission){
			
				guiTexture.texture = texture;
							}
				
							if(!Permission){
				guiTexture.texture = lock_texture;
							}
				
							audio.Play();
			}
			
			if (touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position)){
				
							if(Permission){
				
				guiTexture.texture = texture_pressed;
							}
				
							if(!Permission){
				
				guiTexture.texture = lock_texture_pressed;
							}
			}
			
			// When a touch ends over the button, a permitted level is started and a locked one
			// leads to the Store scene.
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				
				this.i++;
							if(Permission){

									guiTexture.texture = texture;
									
									Loding();

							}
				
							if(!Permission){
	
									guiTexture.texture = lock_texture;
									Application.LoadLevel("Store");

							}
		
			}
			}
	}

	public virtual void  TexturePosition (){
		
		//Texture Position for the Start button
		var Width_Calculation = Screen.width/2 - Screen.width/100*24/2;
    	// Centres the button horizontally. At 1280x720, x is 640 - 144 = 496, then y becomes 105,
    	// width 288 and height 84.
    	guiTexture.pixelInset = new Rect(Width_Calculation, guiTexture.pixelInset.y, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
    	
	    var Height_Calculation = Screen.height/100*15;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, Height_Calculation, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
		
		var Scale_Y = Screen.width/100*24;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, Scale_Y, guiTexture.pixelInset.height);
    	
	    var Scale_X = Screen.height/100*12;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, Scale_X);

	}
	
	public virtual void  CheckLevel ( Notification arg0 ){
		// The data is converted to a float and floored, so 2.7 gives level 2, which is within
		// PPrefMaxLevel and unlocks at once. A value of 3 falls through to CheckPermission.
		PPrefLevelLoad = System.Convert.ToSingle(arg0.data);
		PPrefLevelLoaded = Mathf.FloorToInt(PPrefLevelLoad);
		
		if(PPrefLevelLoaded <= PPrefMaxLevel){
		
		Permission = true;
		guiTexture.texture = texture;
		
		}else{
			
				CheckPermission();
			
		}
			
	}
	
	public virtual void  Loding (){
		
			// Only levels 1 to 5 load a scene, named by the level's digit, and each of them also
			// posts "Level2Load" carrying the level number. Any other value does nothing.
			if(PPrefLevelLoaded == 1){
		
				Application.LoadLevel("1");
				NotificationCenter.DefaultCenter().PostNotification(this, "Level2Load",PPrefLevelLoaded);
			}
				if(PPrefLevelLoaded == 2){
				
					Application.LoadLevel("2");
					NotificationCenter.DefaultCenter().PostNotification(this, "Level2Load",PPrefLevelLoaded);
			}
		
					if(PPrefLevelLoaded == 3){
				
						Application.LoadLevel("3");
						NotificationCenter.DefaultCenter().PostNotification(this, "Level2Load",PPrefLevelLoaded);
			}
				
						if(PPrefLevelLoaded == 4){
				
							Application.LoadLevel("4");
							NotificationCenter.DefaultCenter().PostNotification(this, "Level2Load",PPrefLevelLoaded);}	
				
							if(PPrefLevelLoaded == 5){
				
								Application.LoadLevel("5");
								NotificationCenter.DefaultCenter().PostNotification(this, "Level2Load",PPrefLevelLoaded);
			}
			
	}
	
	public virtual void  CheckPermission (){
			
	
		// Levels 1 and 2 are always open. Levels 3 to 5 need their PlayerPrefs key set to 1, and a
		// missing key locks the button. Other numbers, including the 0 held before any
		// notification, leave Permission and the texture as they were.
		if(PPrefLevelLoaded == 1){
		
					Permission = true;
					guiTexture.texture = texture;

		}
		
		if(PPrefLevelLoaded == 2){
			
						Permission = true;
						guiTexture.texture = texture;

		
		}
		
		
		if(PPrefLevelLoaded == 3){
				
				
						if(PlayerPrefs.HasKey("TRACKTHREE") && PlayerPrefs.GetInt("TRACKTHREE")==1){
				
											Permission = true;
											guiTexture.texture = texture;
								}
						
						if(!PlayerPrefs.HasKey("TRACKTHREE")){
				
											Permission = false;
											guiTexture.texture = lock_texture;
								}
			}
			
		if(PPrefLevelLoaded == 4){
				
				
						if(PlayerPrefs.HasKey("TRACKFOUR") && PlayerPrefs.GetInt("TRACKFOUR")==1){
							
											Permission = true;
											guiTexture.texture = texture;
								}
						
						if(!PlayerPrefs.HasKey("TRACKFOUR")){
				
											Permission = false;
											guiTexture.texture = lock_texture;
								}
			}
			
			
		if(PPrefLevelLoaded == 5){
				
						if(PlayerPrefs.HasKey("TRACKFIVE") && PlayerPrefs.GetInt("TRACKFIVE")==1){
								
											Permission = true;
											guiTexture.texture = texture;
								}
						
						
						if(!PlayerPrefs.HasKey("TRACKFIVE")){
				
											Permission = false;
											guiTexture.texture = lock_texture;
								}
			}
	}
}
