/*
 * A right-arrow touch button that loads the "HowToPlayMainB" scene when a finger is lifted over
 * it. Start shows texture_1, adds an AudioSource for the click and places the button at the right
 * edge; in Update a touch beginning over it plays the click, moving over it shows texture_2, and
 * ending over it restores texture_1 and loads the scene.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof (GUITexture))]
public class RightArrow : MonoBehaviour {
	
	private int tapCount;
	private float senseHigh = 1f;
	
	private float sensisHigh;
	
	public Texture2D texture_1;
	
	public Texture2D texture_2;
	
	public AudioClip sound_file_03;
	private float soundVolume =1f;
	
	private AudioSource screensound;
	
	private float sensOfPos;
	
	
	public void Start (){
		
		guiTexture.enabled = true;
		
		guiTexture.texture = texture_1;
		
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
					 
					Application.LoadLevel("HowToPlayMainB");
					
				}
				
			}
		
		}
		
	}
	
	
	
	public void TexturePosition () {
		
		// Screen.width/100 is integer division before the float multiply: at 1024 wide, 10 times
		// 12 times 1.25 is 150, so x is 874 and the 120-pixel-wide button ends 30 pixels from the
		// right edge.
		float xTex = Screen.width - Screen.width /100 * 12 * 1.25f;
		Rect inset = guiTexture.pixelInset;
		inset.x = xTex;
		guiTexture.pixelInset = inset;
		
		// At 768 high, 7 times 44 gives y 308, and 7 times 18 below gives a height of 126.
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
