/*
 * Back-arrow touch button for track selection, sized and placed as a fraction of the screen. A
 * release over it, when both clicking and readyToShow are true, posts GoBackTrack and
 * BikeButtonPressedBT, clears readyToShow and starts a 1.2 second cooldown that restores clicking.
 * Only WorkingT and GetMe set readyToShow again.
 */
using UnityEngine;
[RequireComponent(typeof(GUITexture))]
public class BackArrowTrack : MonoBehaviour
{
	private int btnCount;
	public Texture2D unpressedSprite;
	public Texture2D pressedSprite;
	public AudioClip clickSFX;
	private float clickVolume=4.0f;
	private AudioSource clickAudio;
	private bool clicking;
	private bool readyToShow;
	private bool bYo;
	private int lap;
	private float elapsedTime;

	public virtual void Start ()
	{
		elapsedTime=0;
		guiTexture.enabled = true;
		guiTexture.texture = unpressedSprite;
		clickAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		clickAudio.loop = false;
		clickAudio.playOnAwake = false;
		clickAudio.clip = clickSFX;
		clickAudio.volume= clickVolume;
		clicking=false;
		readyToShow=false;
		bYo=false;
		// FrontArrowTrack posts this name on its own press, so a forward press also starts this
		// arrow's cooldown.
		NotificationCenter.DefaultCenter().AddObserver(this,"BikeButtonPressedFT");
		NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
		TexturePosition();
		// Runs after the defaults above so that a saved track above 3 can enable the button from
		// the start.
		GetMe();
	}

	public virtual void Update ()
	{
		for(int i=0;i<Input.touchCount;++i){
			if(Input.GetTouch(i).phase == TouchPhase.Began && guiTexture.HitTest(Input.GetTouch(i).position)){
				if (clicking && readyToShow) {
					guiTexture.texture = unpressedSprite;
				}
			}
			if(Input.GetTouch(i).phase == TouchPhase.Moved && guiTexture.HitTest(Input.GetTouch(i).position)){
				if (clicking && readyToShow) {
					guiTexture.texture = pressedSprite;
				}
			}
			if(Input.GetTouch(i).phase == TouchPhase.Ended && guiTexture.HitTest(Input.GetTouch(i).position)){
				if(clicking && readyToShow){
					btnCount++;
					guiTexture.texture = unpressedSprite;
					NotificationCenter.DefaultCenter().PostNotification(this,"GoBackTrack");
					NotificationCenter.DefaultCenter().PostNotification(this,"BikeButtonPressedBT");
					BikeButtonPressedFT();
					readyToShow=false;
				}	
				// The click sound plays on every release over the button, even while presses are
				// being ignored.
				clickAudio.Play();			
			}
		}
		// Cooldown: frame time accumulates, and clicking returns once 1.2 seconds have passed.
		// readyToShow is left as it is.
		if(bYo){			
		 elapsedTime=elapsedTime+Time.deltaTime ;
		  if(elapsedTime>= 1.2f){
			clicking=true;
			bYo = false ;
			elapsedTime =0 ;
		
	    }
	}

}
	public virtual void BikeButtonPressedFT ()		{
		bYo = true ;
		clicking=false;
		
	}
	public virtual void TexturePosition ()
	{
			// At 1024x768 this gives x 19, y 188 and an 80x80 button, so it keeps the same
			// relative spot at any resolution.
			float pos2x=((Screen.width)/100f)*1.8554688f;
			Rect i = guiTexture.pixelInset; i.x = pos2x; guiTexture.pixelInset = i;
			float pos2y=((Screen.height)/100f)*24.479166f;
			Rect j = guiTexture.pixelInset; j.y = pos2y; guiTexture.pixelInset = j;
			float scl2w=((Screen.width)/100f)*7.8125f;
			Rect l = guiTexture.pixelInset; l.width = scl2w; guiTexture.pixelInset = l;
			float scl2h=((Screen.height)/100f)*10.416667f;
			Rect m = guiTexture.pixelInset; m.height = scl2h; guiTexture.pixelInset = m;
	}
	public virtual void WorkingT (Notification info)		{
		// Throws if data is not convertible to an integer.
		lap=System.Convert.ToInt32(info.data);
		// This only ever sets readyToShow. A lap below 2 leaves it unchanged rather than clearing
		// it.
		if(lap>=2)
			readyToShow=true;
	}
	public virtual void GetMe ()		{
		if((PlayerPrefs.HasKey("TrackSelected") && PlayerPrefs.GetInt("TrackSelected") > 3))
		{
			clicking = true;
			readyToShow = true;
		}
	}
}
