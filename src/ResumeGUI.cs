/*
 * Acts as the pause/resume toggle, switching Time.timeScale between 1 and 0.0001 and posting
 * notifications for other components. Start hides the button, registers for Refresh and invisible,
 * adds a click AudioSource and positions the texture. The button responds only after a Refresh
 * makes it visible. A touch that begins on it flips the pause state based on the current time
 * scale, and releasing it posts PauseNormal.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class ResumeGUI : MonoBehaviour
{
	bool visible;
	int numbering=0;
	float wait=1.0f;
	float FreezeOn;
	public Texture2D ButtonOff;
	public Texture2D ButtonOn;
	public AudioClip ClipRGui;
	float VolumeS=1.0f;
	AudioSource source;
	// Use this for initialization



	public virtual void  Start (){
		guiTexture.enabled=false;
		guiTexture.texture=ButtonOff;
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
        NotificationCenter.DefaultCenter().AddObserver(this, "invisible");
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        source.loop = false;
        source.playOnAwake = false;
        source.clip = ClipRGui;
		source.volume=VolumeS;
		TexturePosition();
		visible=false;
		
	}

	public virtual void  Update (){
		for(int i = 0; i < Input.touchCount; ++i) {          
            Touch touch = Input.GetTouch(i);
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && visible==true) {
                    guiTexture.texture=ButtonOff;
                	source.Play ();
					// Only an exact 1.0 counts as running. Any other scale, including the 0.0001
					// set below, takes the resume branch.
					if(Time.timeScale==1.0f){
						NotificationCenter.DefaultCenter().PostNotification(this, "EnableiAds");
						NotificationCenter.DefaultCenter().PostNotification(this, "PauseSession");
		                NotificationCenter.DefaultCenter().PostNotification(this, "PauseAudio");				
						// This component registers for Refresh itself, as do the other buttons
						// that toggle their visibility the same way.
						NotificationCenter.DefaultCenter().PostNotification(this, "Refresh");
						// A tiny nonzero scale keeps scaled time almost frozen while leaving
						// timeScale distinct from 1 for the check above.
						Time.timeScale=0.0001f;
                	}else{	
						NotificationCenter.DefaultCenter().PostNotification(this, "HideiAds");
						NotificationCenter.DefaultCenter().PostNotification(this, "ResumePauseSession");
		                NotificationCenter.DefaultCenter().PostNotification(this, "ResumeAudio");
				        // Posting invisible rather than Refresh targets methods that disable
				        // unconditionally instead of toggling.
				        NotificationCenter.DefaultCenter().PostNotification(this, "invisible");
						Time.timeScale=1.0f;
					}
            }
            if (touch.phase == UnityEngine.TouchPhase.Stationary && guiTexture.HitTest(touch.position) && visible==true) {
                guiTexture.texture=ButtonOn;
            }
            // The Ended phase comes after the Began handling of the same touch, so PauseNormal is
            // posted once per tap, whichever way the pause toggled.
            if (touch.phase == UnityEngine.TouchPhase.Ended && guiTexture.HitTest(touch.position) && visible==true) {
				numbering=numbering+1;
				guiTexture.texture= ButtonOff;
				NotificationCenter.DefaultCenter().PostNotification(this, "PauseNormal");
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
		float TexturePositionX=Screen.width/100*3.907f;
		var PositionTextureX=new Rect();
		PositionTextureX=guiTexture.pixelInset;
		PositionTextureX.x=TexturePositionX;
		guiTexture.pixelInset=PositionTextureX;


		float TexturePositionY=Screen.height/100*28.648f;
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
