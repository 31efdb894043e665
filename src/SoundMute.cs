/*
 * Music counterpart of the sound toggle: the same parity scheme, stored under the PlayerPrefs key
 * "Music", with 2 meaning on and 1 meaning muted. Start hides the button, sets up the click
 * AudioSource and positions it. It then restores a saved mute through Mute and only afterwards
 * registers for Compare. A touch beginning on the visible button increments AudioPick, plays the
 * click, lets ChangeTexture save the new state and posts StopMusic. Refresh toggles visibility and
 * the soundOn input gate; invisible clears both.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class SoundMute : MonoBehaviour
{
	bool soundOn;
	int AudioPick = 2;
	float wait=1.0f; 
	float FreezeOn;
	public Texture2D ButtonOn;
	public Texture2D ButtonOff;
	public AudioClip ClipB;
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
        source.clip = ClipB;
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
				NotificationCenter.DefaultCenter().PostNotification(this, "StopMusic");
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
		float TexturePositionX=Screen.width/100*16.602f;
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
	
	public virtual void Compare()
	{
		// Writes back whatever state AudioManager holds, so a Compare notification saves the
		// current choice again.
		if(AudioManager==1)
			MuteDevice();
		else
			StartAudio();
	}

	public virtual void  Mute (){
		// Only a stored 1 changes anything: AudioPick becomes 3, so ChangeTexture shows ButtonOff
		// and re-saves 1. A stored 2 or a missing key leaves the On state.
		if(PlayerPrefs.HasKey("Music")){
			AudioManager=PlayerPrefs.GetInt ("Music");
			if(AudioManager==1){
				AudioPick+=1;
				ChangeTexture();
			}	
		}
	}
	public virtual void  MuteDevice (){
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.Save();
	}
	
	public virtual void  StartAudio (){
		PlayerPrefs.SetInt("Music", 2);
        PlayerPrefs.Save();
	}
}
