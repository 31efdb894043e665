/*
 * Forward-arrow counterpart of the back arrow. It starts enabled, posts GoAheadTrack and
 * BikeButtonPressedFT on a release over it, and then ignores presses during a 1.2 second cooldown.
 * It sits mirrored at the right edge and becomes pressable again only after the cooldown and a
 * WorkingT lap of at most 27.
 */
using UnityEngine;
[RequireComponent(typeof(GUITexture))]
public class FrontArrowTrack : MonoBehaviour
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
	private int maxTrack;
	private float elapsedTime;

	public virtual void Start ()
	{
		
		guiTexture.enabled = true;
		guiTexture.texture = unpressedSprite;
		clickAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		clickAudio.loop = false;
		clickAudio.playOnAwake = false;
		clickAudio.clip = clickSFX;
		clickAudio.volume= clickVolume;

		clicking=true;
		readyToShow=true;
		bYo=false;
		elapsedTime=0;
		NotificationCenter.DefaultCenter().AddObserver(this,"WorkingT");
		// BackArrowTrack posts this name on its press, so a back press also starts this arrow's
		// cooldown.
		NotificationCenter.DefaultCenter().AddObserver(this,"BikeButtonPressedBT");
		TexturePosition();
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
					NotificationCenter.DefaultCenter().PostNotification(this,"GoAheadTrack");
					NotificationCenter.DefaultCenter().PostNotification(this,"BikeButtonPressedFT");
					BikeButtonPressedBT();
					// Cleared after the notifications so that a second finger ending over the
					// button in the same frame does not post again. Only WorkingT sets it back.
					readyToShow=false;
				}	
				clickAudio.Play();			
			}
		}

		// Same cooldown as the back arrow: clicking returns after 1.2 seconds of accumulated frame
		// time.
		if(bYo){			
		 elapsedTime=elapsedTime+Time.deltaTime ;
		  if(elapsedTime>= 1.2f){
			clicking=true;
			bYo = false ;
			elapsedTime =0 ;
		
	    }
	}

}
	public virtual void BikeButtonPressedBT ()		{
		bYo = true ;
		clicking=false;
		
	}
	public virtual void TexturePosition ()
	{
			// Mirrors the back arrow's inset from the right edge. At 1024 wide, 1024 - (19 + 80) =
			// 925, which leaves 19 px between the button's right side and the screen edge.
			float pos2x=Screen.width-((((Screen.width)/100f)*1.8554688f)+(((Screen.width)/100f)*7.8125f));
			Rect i = guiTexture.pixelInset; i.x = pos2x; guiTexture.pixelInset = i;
			float pos2y=((Screen.height)/100f)*24.479166f;
			Rect j = guiTexture.pixelInset; j.y = pos2y; guiTexture.pixelInset = j;
			float scl2w=((Screen.width)/100f)*7.8125f;
			Rect l = guiTexture.pixelInset; l.width = scl2w; guiTexture.pixelInset = l;
			float scl2h=((Screen.height)/100f)*10.416667f;
			Rect m = guiTexture.pixelInset; m.height = scl2h; guiTexture.pixelInset = m;
	}
	public virtual void WorkingT (Notification info)		{
		lap=System.Convert.ToInt32(info.data);
		// Laps above 27 leave readyToShow as it was. It is never cleared here.
		if(lap <= 27)
			readyToShow = true;
	}
}
