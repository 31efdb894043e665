/*
 * Shows a Play Again button once a FinishedLevel notification arrives. When a touch is released on
 * it, it loads MainEmptyScene after a short delay. Start positions and hides the texture, adds an
 * AudioSource for the click clip and registers for FinishedLevel, which only ever shows the
 * button. Update reacts to touches only while visible is set: it swaps textures on press and
 * starts the Checkme coroutine on release.
 */
using UnityEngine;
using System.Collections;
using System;

[RequireComponent(typeof(GUITexture))]
[Serializable]

public class PlayAgain : MonoBehaviour
{
	int CheckNumber=0;
	public Texture2D ButtonOff;
	public Texture2D ButtonOn;
	public AudioClip ClipPlayAgain;
	float VolumeStoreGui=4.0f;
	AudioSource source;
	bool visible;
	int LevelAd;
	
	public virtual void  Start (){
		TexturePosition();
		guiTexture.enabled=false;
		guiTexture.texture=ButtonOff;
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        source.loop = false;
        source.playOnAwake = false;
        source.clip = ClipPlayAgain;
		source.volume=VolumeStoreGui;
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		visible=false;
	}

	public virtual void  Update (){
		for(int i = 0; i < Input.touchCount; ++i) {          
            Touch touch = Input.GetTouch(i);
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && visible==true) {
				NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
                    guiTexture.texture=ButtonOff;
                	source.Play ();
            }
            if (touch.phase == UnityEngine.TouchPhase.Stationary && guiTexture.HitTest(touch.position) && visible==true) {
                guiTexture.texture=ButtonOn;
            }
            if (touch.phase == UnityEngine.TouchPhase.Ended && guiTexture.HitTest(touch.position) && visible==true) {
				CheckNumber+=1;
				PlayerPrefs.Save();
				guiTexture.texture=ButtonOff;
				// Each release over the button starts a new Checkme coroutine.
				StartCoroutine(Checkme());
            }
        }
	}
		
	public virtual void  TexturePosition (){
		//Calculate the texture pixel coordinates position (x, y)
		float TexturePositionX=Screen.width/100f*55.546875f;
		var PositionTextureX=new Rect();
		PositionTextureX=guiTexture.pixelInset;
		PositionTextureX.x=TexturePositionX;
		guiTexture.pixelInset=PositionTextureX;


		float TexturePositionY=Screen.height/100f*48.554688f;
		var PositionTextureY=new Rect();
		PositionTextureY=guiTexture.pixelInset;
		PositionTextureY.y=TexturePositionY;
		guiTexture.pixelInset=PositionTextureY;


		float TextureSizeWidth=Screen.width/100f*20.507812f;
		var TextureSizeXWidth=new Rect();
		TextureSizeXWidth=guiTexture.pixelInset;
		TextureSizeXWidth.width=TextureSizeWidth;
		guiTexture.pixelInset=TextureSizeXWidth;


		float TextureSizeHeight=Screen.height/100f*9.479167f;
		var TextureSizeXHeight=new Rect();
		TextureSizeXHeight=guiTexture.pixelInset;
		TextureSizeXHeight.height=TextureSizeHeight;
		guiTexture.pixelInset=TextureSizeXHeight;
	}
	
	
	public virtual void  FinishedLevel (){
		guiTexture.enabled=true;
		visible=true;
	}
	
public virtual IEnumerator Checkme(){
	// GetInt returns 0 when TrackSelected is missing, so the write-back below stores 0 in that
	// case. Otherwise it saves the existing value unchanged.
	LevelAd=PlayerPrefs.GetInt("TrackSelected");
	PlayerPrefs.SetInt("TrackSelected", LevelAd);
	PlayerPrefs.Save();
	// WaitForSeconds counts scaled time, so the 0.15 s delay lengthens if Time.timeScale is below
	// 1.
	yield return new WaitForSeconds (0.15f);
	Application.LoadLevel("MainEmptyScene");
}
}
