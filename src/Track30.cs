/*
 * Shows one tile of a sliding row of GUI textures, fading it in or out and sliding it sideways
 * when its own move notifications arrive. Those handlers save a target pixel x in checkCount and
 * raise fade flags; Update fades alpha each frame, and only after a fade-in is clamped at half
 * alpha does isVisible let Movement slide the inset toward the target. CountT stores the index
 * that, against checkInt1, decides left or right. A repeating call chooses between two textures
 * from a saved flag.
 */
using UnityEngine;
[System.Serializable]
public class Track30 : MonoBehaviour{
	/// <summary>
	/// Target x for the slide; zero instead means fade out.
	/// </summary>
	private float checkCount;
	
	
	
	/// <summary>
	/// Set while fading out; cleared once alpha hits zero and the texture is hidden.
	/// </summary>
	private bool check;
	/// <summary>
	/// Set while fading in; cleared at alpha 0.5, which turns on isVisible.
	/// </summary>
	private bool check2;
	private bool isVisible;
	private float count;
	/// <summary>
	/// Last index from CountT; checkInt1 starts at 1 and becomes this value when a slide ends.
	/// </summary>
	private int checkInt2;
	private int checkInt1;
	private float disspeed;
	public Texture2D Im;
	public Texture2D im;
	
	public void Start(){
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI30");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI30");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		
		TexturePosition();
		checkInt1 = 1;
		checkCount = 0;
		// Follows TexturePosition so count holds the placed x.
		count = guiTexture.pixelInset.x;
		guiTexture.enabled = false;
		
		LockedImage();
		// First check after 1 s, then every 1.1 s.
		InvokeRepeating("LockedImage",1,1.1f);
		
	}


	public void Update () {
	
		if(check){
			if(!(guiTexture.color.a <= 0)){
				// Fades by 0.5 alpha per second, roughly one second from half alpha.
				var change = guiTexture.color.a - Time.deltaTime*0.5f;
				var tempAlpha = guiTexture.color;
				tempAlpha.a = change;
				guiTexture.color = tempAlpha;
			}else if(!(guiTexture.color.a > 0)){
				check = false;
				var intChange = 0;
				var bla = guiTexture.color;
				bla.a = intChange;
				guiTexture.color = bla;
				guiTexture.enabled = false;
			}
		}
		
		if(check2){
			// Rises by 0.5 per second and settles at exactly 0.5 before sliding can begin.
			if(!(guiTexture.color.a >= 0.5f)){
				var change2 = guiTexture.color.a + Time.deltaTime*0.5f;
				var tempAlpha2 = guiTexture.color;
				tempAlpha2.a = change2;
				guiTexture.color = tempAlpha2;
			}else if(!(guiTexture.color.a < 0.5f)){
				var change3 = 0.5f;
				var tempAlpha3 = guiTexture.color;
				tempAlpha3.a = change3;
				guiTexture.color = tempAlpha3;
				
				isVisible = true;
				check2 = false;
			}
		}
		
		if(isVisible){
			Movement();
		}
	
	}
	
	public void LockedImage (){
		
		// A missing Track29 key reads as 0, so im is used.
		if(PlayerPrefs.GetInt("Track29")==1){
			guiTexture.texture = Im;
		}else{
			guiTexture.texture = im;
		}
	}
	
	public void TexturePosition(){
		var inset = guiTexture.pixelInset;
		// At 1024 × 768 this gives x 679.2, y about 200, width 204.8 and height 153.6.
		inset.x = Screen.width - ((Screen.width/100f)*13.671875f+(Screen.width/100f)*20f);
		guiTexture.pixelInset = inset;
		// Each field is changed on a copy of the Rect and written back.
		inset = guiTexture.pixelInset;
		inset.y = Screen.height/100f*26.041666f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width/100f*20f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = Screen.height/100f*20f;
		guiTexture.pixelInset = inset;
	}
	
	public void MoveBackTrackI30 (Notification a){
		var tempFroNoti = true;
		checkCount = System.Convert.ToSingle(a.data);
		
		// Zero target: fade-in stops and fade-out begins only if the tile shows.
		if ( checkCount == 0 ){
			check2 = false;
			if(!(guiTexture.color.a <= 0)) check = true;
		}else if ( !(checkCount <= 0) ){
			// A disabled tile restarts at alpha 0 before fading in; an enabled one also has its
			// fade-out cancelled.
			if ( guiTexture.enabled != tempFroNoti ){
				guiTexture.enabled = true;
				var restoredLevel = 0;
				var alpha1 = guiTexture.color;
				alpha1.a = restoredLevel;
				guiTexture.color = alpha1;
				check2 = true;
			}else if(guiTexture.enabled == tempFroNoti){
				check = false;
				check2 = true;
			}
		}
	}
	
	public void MoveAheadTrackI30 (Notification a){
		var tempFForNoti = true;
		checkCount = System.Convert.ToSingle(a.data); 
		
		if ( checkCount == 0 ){
			check2 = false;
			if(!(guiTexture.color.a <=0)) check = true;
		}else if ( !(checkCount <= 0) ){
			if ( guiTexture.enabled != tempFForNoti ){
				guiTexture.enabled = true;
				var restoredLevel2 = 0;
				var alpha2 = guiTexture.color;
				alpha2.a = restoredLevel2;
				guiTexture.color = alpha2;
				check2 = true;
			}else if(guiTexture.enabled == tempFForNoti){
				check = false;
				check2 = true;
			}
		}
	}
	
	public void CountT (Notification a){
		checkInt2 = System.Convert.ToInt32(a.data);
	}
		
	public void Movement(){
		// A higher index slides left at 250 px per second until x is at or below the target.
		if(checkInt2 > checkInt1){
			if(!(count <= checkCount)){
				var movement0 = guiTexture.pixelInset.x - Time.deltaTime*250;
				var tempPixelInset0 = guiTexture.pixelInset;
				tempPixelInset0.x = movement0;
				guiTexture.pixelInset = tempPixelInset0;
				count = guiTexture.pixelInset.x;
			}else if(!(count > checkCount)){
				var movement1 = checkCount;
				var tempPixelInset1 = guiTexture.pixelInset;
				tempPixelInset1.x = movement1;
				guiTexture.pixelInset = tempPixelInset1;
					
				isVisible = false;
				count = checkCount;
				checkInt1 = checkInt2;
			}
		}else if(checkInt2 < checkInt1){
			if(!(count >= checkCount)){
				var movement2 = guiTexture.pixelInset.x + Time.deltaTime*250;
				var tempPixelInset2 = guiTexture.pixelInset;
				tempPixelInset2.x = movement2;
				guiTexture.pixelInset = tempPixelInset2;
				count = guiTexture.pixelInset.x;
			}else if(!(count < checkCount)){
				var movement3 = checkCount;
				var tempPixelInset3 = guiTexture.pixelInset;
				tempPixelInset3.x = movement3;
				guiTexture.pixelInset = tempPixelInset3;
					
				isVisible = false;
				count = checkCount;
				checkInt1 = checkInt2;
			}
		}else if(checkInt2 == checkInt1){
			isVisible = false;
		}
	}
}
