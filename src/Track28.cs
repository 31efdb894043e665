/*
 * Shows one tile of a sliding row of GUI textures: it fades in or out in answer to its own two
 * move notifications and slides sideways toward a pixel x sent with them. The move handlers store
 * that x in checkCount and set the fade flags, and Update runs the fades each frame. Only when a
 * fade-in reaches half alpha does isVisible let Movement slide the inset. CountT supplies the
 * index that, compared with checkInt1, picks the slide direction, while a repeating call picks one
 * of two textures from a saved flag.
 */
using UnityEngine;
[System.Serializable]
public class Track28 : MonoBehaviour{
	/// <summary>
	/// Target pixelInset.x from the last move notification; zero means hide instead of move.
	/// </summary>
	private float checkCount;
	
	
	
	/// <summary>
	/// True while fading out; cleared, with the texture disabled, once alpha reaches zero.
	/// </summary>
	private bool check;
	/// <summary>
	/// True while fading in; on reaching half alpha it hands over to isVisible.
	/// </summary>
	private bool check2;
	private bool isVisible;
	private float count;
	/// <summary>
	/// checkInt2 is the latest index from CountT, checkInt1 the index last settled at (starting at
	/// 1); their order picks the slide direction.
	/// </summary>
	private int checkInt2;
	private int checkInt1;
	private float disspeed;
	public Texture2D Im;
	public Texture2D im;
	
	public void Start(){
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI28");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI28");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		
		TexturePosition();
		checkInt1 = 1;
		checkCount = 0;
		// Read after TexturePosition so count starts at the placed x.
		count = guiTexture.pixelInset.x;
		guiTexture.enabled = false;
		
		LockedImage();
		// Repeats every 1.1 s after 1 s, so a change to the saved flag shows within about a
		// second.
		InvokeRepeating("LockedImage",1,1.1f);
		
	}


	public void Update () {
	
		if(check){
			if(!(guiTexture.color.a <= 0)){
				// Drops 0.5 alpha per second, so a half-alpha tile vanishes in about one second.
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
			// Rises 0.5 per second and is clamped to exactly 0.5 before movement is allowed.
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
		
		// GetInt gives 0 for a missing key, so an unsaved Track27 shows im.
		if(PlayerPrefs.GetInt("Track27")==1){
			guiTexture.texture = Im;
		}else{
			guiTexture.texture = im;
		}
	}
	
	public void TexturePosition(){
		var inset = guiTexture.pixelInset;
		// Left edge sits 33.671875% of the width in from the right; at 1024 px wide, 1024 - (140 +
		// 204.8) = 679.2.
		inset.x = Screen.width - ((Screen.width/100f)*13.671875f+(Screen.width/100f)*20f);
		guiTexture.pixelInset = inset;
		// pixelInset hands back a Rect copy, so each field is changed on a copy and written back.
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
	
	public void MoveBackTrackI28 (Notification a){
		var tempFroNoti = true;
		checkCount = System.Convert.ToSingle(a.data);
		
		// Zero hides the tile: fade-in stops and fade-out starts only if something is showing; a
		// negative value changes nothing but checkCount.
		if ( checkCount == 0 ){
			check2 = false;
			if(!(guiTexture.color.a <= 0)) check = true;
		}else if ( !(checkCount <= 0) ){
			check = false;
			// A hidden tile is enabled at zero alpha so the fade-in starts transparent; a shown
			// one fades up from its current alpha.
			if ( guiTexture.enabled != tempFroNoti ){
				guiTexture.enabled = true;
				var restoredLevel = 0;
				var alpha1 = guiTexture.color;
				alpha1.a = restoredLevel;
				guiTexture.color = alpha1;
				check2 = true;
			}else if(guiTexture.enabled == tempFroNoti){
				check2 = true;
			}
		}
	}
	
	public void MoveAheadTrackI28 (Notification a){
		var tempFForNoti = true;
		checkCount = System.Convert.ToSingle(a.data); 
		
		if ( checkCount == 0 ){
			check2 = false;
			if(!(guiTexture.color.a <=0)) check = true;
		}else if ( !(checkCount <= 0) ){
			check = false;
			if ( guiTexture.enabled != tempFForNoti ){
				guiTexture.enabled = true;
				var restoredLevel2 = 0;
				var alpha2 = guiTexture.color;
				alpha2.a = restoredLevel2;
				guiTexture.color = alpha2;
				check2 = true;
			}else if(guiTexture.enabled == tempFForNoti){
				check2 = true;
			}
		}
	}
	
	public void CountT (Notification a){
		checkInt2 = System.Convert.ToInt32(a.data);
	}
		
	public void Movement(){
		// A larger index slides left at 250 px per second, about 4.2 px a frame at 60 fps.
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
