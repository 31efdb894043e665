/*
 * Draws a touch button that returns to the "LevelMenu" scene. Start shows the normal texture, adds
 * an AudioSource for the click clip and sizes the button from the screen. Each Update then checks
 * every touch over the button: it plays the click when the touch begins, shows the pressed texture
 * while it moves and loads the scene when it ends.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof (GUITexture))] 

public class BackToMainMenu : MonoBehaviour {
	
	bool Permission = true;
	
	int i =0;
	
	public Texture2D texture;
	public Texture2D texture_pressed;
	
	public AudioClip click;
	float soundLevel = 1.0f;	
	
	AudioSource audio;
	
	private float s = 1.0f;
	

	public virtual void  Start (){
	
		guiTexture.enabled = true;
		guiTexture.texture = texture;
		
		// A fresh AudioSource is added on each Start, and it plays the click once for every touch
		// that begins on the button.
		audio =  (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		
		audio.loop = false;
		audio.playOnAwake = false;
		audio.clip = click;
		audio.volume = soundLevel;
		
		TexturePosition();
		
	}

	public virtual void  Update (){
		
		for (var i=0;i<Input.touchCount;i++){
			Touch touch = Input.GetTouch(i);
	
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && Permission){
				
				guiTexture.texture = texture;
				
				audio.Play();
			}
			
			if (touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position) && Permission){
				
				guiTexture.texture = texture_pressed;
			}
			
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && Permission){
				
				this.i++;
				
				guiTexture.texture = texture;

				Application.LoadLevel("LevelMenu");

			}
		}
	}

	public virtual void  TexturePosition (){
		
		// Screen sizes are ints, so division truncates before multiplying. At 1280x720 the button
		// sits at x 1172, y 636 and measures 108 by 84 pixels.
		var Width_Calculation = Screen.width - Screen.width/100*9;
    	guiTexture.pixelInset = new Rect(Width_Calculation, guiTexture.pixelInset.y, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
    	
	    var Height_Calculation = Screen.height - Screen.height/100*12;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, Height_Calculation, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
		
		var Scale_Y = Screen.width/100*9;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, Scale_Y, guiTexture.pixelInset.height);
    	
	    var Scale_X = Screen.height/100*12;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, Scale_X);

	}
}
