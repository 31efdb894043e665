/*
 * Provides an on/off sound toggle whose state persists in the PlayerPrefs key "Audio", where 2
 * means on and 1 means muted. The parity of AudioPick decides the state. Each touch that begins on
 * the visible button increments it, and ChangeTexture maps even to the On texture and saved value
 * 2, and odd to the Off texture and saved value 1. Start restores a saved mute through Mute before
 * registering for Compare, which rewrites the saved value from AudioManager. Visibility follows
 * Refresh and invisible, and soundOn gates input.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class MuteGui : MonoBehaviour
{
	bool soundOn;
	/// <summary>
	/// Starts even, so the button begins in the On state. A saved mute bumps it to 3.
	/// </summary>
	int AudioPick = 2;
	float wait=1.0f; 
	float FreezeOn;
	public Texture2D ButtonOn;
	public Texture2D ButtonOff;
	public AudioClip ClipA;
	float VolumeS=1.0f;
	AudioSource source;
	int AudioManager;
	
	
	public virtual void  Start (){
		guiTexture.enabled=false;
		guiTexture.texture=ButtonOn;
		NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
        NotificationCenter.DefaultCenter().AddObserver(this, "invisible");
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        source.loop = false;
        source.playOnAwake = false;
        source.clip = ClipA;
		source.volume=VolumeS;
		TexturePosition();
		Mute();
		NotificationCenter.DefaultCenter().AddObserver(this, "Compare");

	}
	
	public virtual void  Update (){
		for(int i = 0; i < Input.touchCount; ++i) {          
            Touch touch = Input.GetTouch(i);
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && soundOn==true) {
				AudioPick+=1;
				source.Play ();
			    ChangeTexture();
				// Both notifications are posted after ChangeTexture has already saved the new
				// value.
				NotificationCenter.DefaultCenter().PostNotification(this, "StopAudio");
				NotificationCenter.DefaultCenter().PostNotification(this, "MuteMe");
            }
        }
	}
	
	public virtual void  Refresh (){
		if(!guiTexture.enabled){
			guiTexture.enabled=true;
			soundOn=true;
		}else if(guiTexture.enabled){
			guiTexture.enabled=false;
			soundOn=false;
		}
	}
	
	public virtual void  invisible (){
		guiTexture.enabled=false;
		soundOn=false;
	}
	
	public virtual void  ChangeTexture (){
		// From the initial 2, one tap gives 3, shows ButtonOff and saves 1. A second tap gives 4
		// and saves 2.
		if(AudioPick%2==0){
			guiTexture.texture=ButtonOn;
			AudioManager=2;
			StartAudio();
		}else if(AudioPick%2==1){
			guiTexture.texture=ButtonOff;
			AudioManager=1;
			MuteDevice();
		}
	}
	
	
	public virtual void  TexturePosition (){
		//Calculate the texture pixel coordinates position (x, y)
		float TexturePositionX=Screen.width/100*4.8829f;
		var PositionTextureX=new Rect();
		PositionTextureX=guiTexture.pixelInset;
		PositionTextureX.x=TexturePositionX;
		guiTexture.pixelInset=PositionTextureX;


		float TexturePositionY=Screen.height/100*3.256f;
		var PositionTextureY=new Rect();
		PositionTextureY=guiTexture.pixelInset;
		PositionTextureY.y=TexturePositionY;
		guiTexture.pixelInset=PositionTextureY;

		float TextureSizeWidth=Screen.width/100*8.301f;
		var TextureSizeXWidth=new Rect();
		TextureSizeXWidth=guiTexture.pixelInset;
		TextureSizeXWidth.width=TextureSizeWidth;
		guiTexture.pixelInset=TextureSizeXWidth;


		float TextureSizeHeight=Screen.height/100*9.766f;
		var TextureSizeXHeight=new Rect();
		TextureSizeXHeight=guiTexture.pixelInset;
		TextureSizeXHeight.height=TextureSizeHeight;
		guiTexture.pixelInset=TextureSizeXHeight;
	}
	
	
	public virtual void  Mute (){
		if(PlayerPrefs.HasKey("Audio")){
			AudioManager=PlayerPrefs.GetInt ("Audio");
			if(AudioManager==1){
				AudioPick+=1;
				ChangeTexture();
			}	
		}
	}
	
	public virtual void Compare()
	{
		// AudioManager is 0 when no key was saved and the button was never touched. That case
		// falls to the else branch and saves 2 (on).
		if(AudioManager==1)
			MuteDevice();
		else
			StartAudio();
	}
	
	public virtual void  MuteDevice (){
		PlayerPrefs.SetInt("Audio", 1);
        PlayerPrefs.Save();
	}
	
	public virtual void  StartAudio (){
		PlayerPrefs.SetInt("Audio", 2);
        PlayerPrefs.Save();
	}
	
	
}
