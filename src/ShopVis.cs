/*
 * Opens the store scene from a screen-scaled button that appears and disappears with the Refresh
 * and invisible notifications. Start hides the texture, registers for both notifications, adds an
 * AudioSource for the click clip and positions the button. Update handles touches only while
 * visible is set. A touch beginning on the button posts DestroyiAds and plays the click, and
 * releasing it loads StoreNew.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class ShopVis : MonoBehaviour
{
	bool visible;
	int numbering=0;
	float wait=1.0f;
	float FreezeOn;
	/// <summary>
	/// Here ButtonOn is the resting texture and ButtonOff the held one, the reverse of how the
	/// other buttons use these names.
	/// </summary>
	public Texture2D ButtonOn;
	public Texture2D ButtonOff;
	public AudioClip ClipShopp;
	float VolumeStore=1.0f;
	AudioSource source;
	
	public virtual void  Start (){
		guiTexture.enabled=false;
		guiTexture.texture=ButtonOn;
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
    	NotificationCenter.DefaultCenter().AddObserver(this, "invisible");
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        source.loop = false;
        source.playOnAwake = false;
        source.clip = ClipShopp;
		source.volume=VolumeStore;
		TexturePosition();
	}
	
	public virtual void  Update (){
		for(int i = 0; i < Input.touchCount; ++i) {          
            Touch touch = Input.GetTouch(i);
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && visible==true) {
				NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
                    guiTexture.texture=ButtonOn;
                	source.Play ();
            }
            if (touch.phase == UnityEngine.TouchPhase.Stationary && guiTexture.HitTest(touch.position) && visible==true) {
                guiTexture.texture=ButtonOff;
            }
            if (touch.phase == UnityEngine.TouchPhase.Ended && guiTexture.HitTest(touch.position) && visible==true) {
				numbering=numbering+1;
				// Time.timeScale is global and survives LoadLevel, so it is restored to 1 here in
				// case the pause toggle left it at 0.0001.
				Time.timeScale=1.0f;
				guiTexture.texture= ButtonOn;
				Application.LoadLevel("StoreNew");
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
		//Calculate the texture pixel coordinates position (x, y)
		float TexturePositionX=Screen.width/100*3.907f;
		var PositionTextureX=new Rect();
		PositionTextureX=guiTexture.pixelInset;
		PositionTextureX.x=TexturePositionX;
		guiTexture.pixelInset=PositionTextureX;

		// Same x, width and height as the how-to-play and resume buttons; only this vertical
		// offset differs. At 768 pixels high, integer division gives 7*67.72 = 474.04.
		float TexturePositionY=Screen.height/100*67.72f;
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
