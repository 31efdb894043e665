/*
 * Draws a screen-scaled button that stays hidden until a Refresh notification shows it, and loads
 * the HowToPlayMainA scene when a touch is released over it. Start hides the button, registers for
 * the Refresh and invisible notifications, adds its own AudioSource for the click clip and sizes
 * the texture from the screen dimensions. Update then polls every touch each frame, but acts only
 * while the visible flag is set, which Refresh toggles and invisible clears.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class HowToplay : MonoBehaviour
{

	/// <summary>
	/// Gates all touch handling. Refresh and invisible keep it equal to guiTexture.enabled, and it
	/// starts false, so touches are ignored until the first Refresh.
	/// </summary>
	bool visible;
	int numbering=0;
	float wait=1.0f;
	float FreezeOn;
	public Texture2D ButtonOff;
	public Texture2D ButtonOn;
	public AudioClip ClipIt;
	float VolumeS=1.0f;
	AudioSource source;
	
	public virtual void  Start (){
		guiTexture.enabled=false;
		guiTexture.texture=ButtonOff;
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
        NotificationCenter.DefaultCenter().AddObserver(this, "invisible");
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        source.loop = false;
        source.playOnAwake = false;
        source.clip = ClipIt;
		source.volume=VolumeS;
		TexturePosition();
	}
	
	public virtual void  Update (){
		for(int i = 0; i < Input.touchCount; ++i) {          
            Touch touch = Input.GetTouch(i);
            // A touch that lands on the button posts DestroyiAds and plays the click. A Stationary
            // phase then shows the pressed texture until the finger lifts.
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && visible==true) {
				NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
                    guiTexture.texture=ButtonOff;
                	source.Play ();
            }
            if (touch.phase == UnityEngine.TouchPhase.Stationary && guiTexture.HitTest(touch.position) && visible==true) {
                guiTexture.texture=ButtonOn;
            }
            if (touch.phase == UnityEngine.TouchPhase.Ended && guiTexture.HitTest(touch.position) && visible==true) {
				numbering=numbering+1;
				guiTexture.texture= ButtonOff;
				Application.LoadLevel("HowToPlayMainA");
            }
        }
	}
	
	
	public virtual void  Refresh (){
		if(!guiTexture.enabled){
			guiTexture.enabled=true;
			visible=true;
		}else if(guiTexture.enabled){
			guiTexture.enabled=false;
			visible=false;
		}
	}
	
	public virtual void  invisible (){
		guiTexture.enabled=false;
		visible=false;
	}
	
	public virtual void  TexturePosition (){
		// Screen.width/100 is integer division, so the width is truncated to whole hundreds first.
		// At 1024 pixels this gives 10*3.907 = 39.07, not 40.01.
		float TexturePositionX=Screen.width/100*3.907f;
		var PositionTextureX=new Rect();
		// pixelInset returns a Rect copy, so each field is changed on a local copy and then
		// written back.
		PositionTextureX=guiTexture.pixelInset;
		PositionTextureX.x=TexturePositionX;
		guiTexture.pixelInset=PositionTextureX;


		float TexturePositionY=Screen.height/100*41.667f;
		var PositionTextureY=new Rect();
		PositionTextureY=guiTexture.pixelInset;
		PositionTextureY.y=TexturePositionY;
		guiTexture.pixelInset=PositionTextureY;



		float TextureSizeWidth=Screen.width/100*21.9728f;
		var TextureSizeXWidth=new Rect();
		TextureSizeXWidth=guiTexture.pixelInset;
		TextureSizeXWidth.width=TextureSizeWidth;
		guiTexture.pixelInset=TextureSizeXWidth;
		
		
		
		float TextureSizeHeight=Screen.height/100*8.985f;
		var TextureSizeXHeight=new Rect();
		TextureSizeXHeight=guiTexture.pixelInset;
		TextureSizeXHeight.height=TextureSizeHeight;
		guiTexture.pixelInset=TextureSizeXHeight;
	}
}
