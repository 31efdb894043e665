/*
 * Shows one tile of a sliding row of GUI textures that fades and slides on its own move
 * notifications. The move handlers store a target pixel x in checkCount and set fade flags; Update
 * fades alpha each frame and, once a fade-in settles at half alpha, lets Movement slide the inset
 * toward that x. CountT gives the index whose order against checkInt1 sets the direction, and when
 * a slide ends a WorkingT notification carries the new index out. A repeating call shows one of
 * two textures depending on a saved flag.
 */
using UnityEngine;
[System.Serializable]
public class Track29 : MonoBehaviour{
	/// <summary>
	/// Target x from the last move notification; zero asks the tile to fade out.
	/// </summary>
	private float checkCount;
	
	
	
	/// <summary>
	/// Fade-out flag; ends with alpha 0 and the texture disabled.
	/// </summary>
	private bool check;
	/// <summary>
	/// Fade-in flag; ends at alpha 0.5 by setting isVisible.
	/// </summary>
	private bool check2;
	private bool isVisible;
	private float count;
	/// <summary>
	/// Index from CountT; compared with checkInt1, which starts at 1 and takes this value after
	/// each finished slide.
	/// </summary>
	private int checkInt2;
	private int checkInt1;
	private float disspeed;
	public Texture2D imgO;
	public Texture2D imgX;
	
	public void Start(){
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI29");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI29");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		
		TexturePosition();
		checkInt1 = 1;
		checkCount = 0;
		// Taken after TexturePosition, so it matches the placed x.
		count = guiTexture.pixelInset.x;
		guiTexture.enabled = false;
		
		LockedImage();
		// Re-checks the saved flag every second after a one-second delay.
		InvokeRepeating("LockedImage",1.0f,1.0f);
		
	}


	public void Update () {
	
		if(check){
			if(!(guiTexture.color.a <= 0)){
				// Falls 0.5 alpha per second; from 0.5 that takes about a second.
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
			// Climbs 0.5 per second and is clamped to 0.5, then movement is allowed.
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
		
		// A missing Track28 key reads as 0, which selects imgX.
		if(PlayerPrefs.GetInt("Track28")==1){
			guiTexture.texture = imgO;
		}else{
			guiTexture.texture = imgX;
		}
	}
	
	public void TexturePosition(){
		var inset = guiTexture.pixelInset;
		// x is about 66.3% of the width; at 1024 px, 1024 - (140 + 204.8) = 679.2, and width is
		// 20% or 204.8.
		inset.x = Screen.width - ((Screen.width/100f)*13.671875f+(Screen.width/100f)*20f);
		guiTexture.pixelInset = inset;
		// Each field is set on a copy of the Rect and written back.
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
	
	public void MoveBackTrackI29 (Notification a){
		var tempFroNoti = true;
		checkCount = System.Convert.ToSingle(a.data);
		
		// Zero means hide; fade-out starts only if alpha is above zero.
		if ( checkCount == 0 ){
			check2 = false;
			if(!(guiTexture.color.a <= 0)) check = true;
		}else if ( !(checkCount <= 0) ){
			// A disabled tile is enabled at alpha 0 for a clean fade-in; here check is cleared
			// only on the already-enabled path.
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
	
	public void MoveAheadTrackI29 (Notification a){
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
		// A higher index moves the tile left at 250 px per second.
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
				// Posted only when a slide finishes, with the index reached as data.
				NotificationCenter.DefaultCenter().PostNotification(this,"WorkingT",checkInt2);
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
				NotificationCenter.DefaultCenter().PostNotification(this,"WorkingT",checkInt2);
			}
		}else if(checkInt2 == checkInt1){
			isVisible = false;
		}
	}
}
