/*
 * A right-arrow touch button that loads the "LevelMenu" scene once a finger is lifted over it.
 * Each frame every touch is checked against the GUITexture: began plays the click sound, moved
 * shows texture_2, ended restores texture_1 and loads the scene.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof (GUITexture))]
public class RightArrow1 : MonoBehaviour {
	
	private int tapCount;
	private float senseHigh = 1f;
	
	private float sensisHigh;
	
	public Texture2D texture_1;
	
	public Texture2D texture_2;
	
	public AudioClip sound_file_03;
	
	private float soundVolume = 1f;
	
	private AudioSource screensound;
	
	private float sensOfPos;
	
	public void Start (){
		
		guiTexture.enabled = true;
		
		guiTexture.texture = texture_1;
		
		// The AudioSource is added at runtime, and texture_1 is set before the first frame so the
		// button starts in its normal look.
		screensound = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
		screensound.loop = false;
		screensound.playOnAwake = false;
		screensound.clip = sound_file_03;
		screensound.volume = soundVolume;
		
		TexturePosition ();
		
	}
	// Update is called once per frame
	public void Update () {
	
		for (var i = 0; i < Input.touchCount; ++i) {
			
			var touch = Input.GetTouch(i);
			
			if(touch.phase == TouchPhase.Began){
				
				if(guiTexture.HitTest(touch.position)){
					
					guiTexture.texture = texture_1;
					
					screensound.Play();
				}
				
			}
			
			if(touch.phase == TouchPhase.Moved){
				
				if(guiTexture.HitTest(touch.position)){
					
					guiTexture.texture = texture_2;
				}
				
			}
			
			if(touch.phase == TouchPhase.Ended){
				
				if(guiTexture.HitTest(touch.position)){
					
					++tapCount;
					
					guiTexture.texture = texture_1;
					 
					Application.LoadLevel("LevelMenu");
				}
				
			}
		
		}
		
	}
	
	
	public void TexturePosition () {
		
		// At 800 wide, integer 8 times 12 times 1.25 gives 120, so x is 680 and the 96-pixel-wide
		// button ends 24 pixels from the right; at 480 high, y is 4 times 44, 176, and height is
		// 72.
		float xTex = Screen.width - Screen.width /100 * 12 * 1.25f;
		Rect inset = guiTexture.pixelInset;
		inset.x = xTex;
		guiTexture.pixelInset = inset;
		
		int yTex = Screen.height /100 * 44;
		inset = guiTexture.pixelInset;
		inset.y = yTex;
		guiTexture.pixelInset = inset;
		
		int widthTex = Screen.width /100 * 12;
		inset = guiTexture.pixelInset;
		inset.width = widthTex;
		guiTexture.pixelInset = inset;
		
		int heightTex = Screen.height /100 * 18;
		inset = guiTexture.pixelInset;
		inset.height = heightTex;
		guiTexture.pixelInset = inset; 
		
	}
}
