/*
 * Turns a GUI texture near the right screen edge into a touch button that starts the bike advance.
 * A touch that ends on it, while both isGo and isStart are true, posts GoAheadBike and
 * BikeButtonPressedF and locks the button. isGo returns after one second of frame time, while
 * isStart returns only when a WorkingB notification carries an amount of 3 or less.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class FrontArrowBike : MonoBehaviour {
	private int touchCount = 0;
	public Texture2D blue;
	public Texture2D gray;
   	public AudioClip orderSound;
   	private float volume = 4;
   	/// <summary>
   	/// Added in Start, not looping and not playing on awake, so it sounds only through Play.
   	/// </summary>
   	private AudioSource audioSource;
   	private bool isGo;
   	private bool isStart;
   	private bool down;
    private int workingAmount;
    private float time;
	
	// Use this for initialization
	public virtual void Start () {
		time = 0;
		guiTexture.enabled = true;
		guiTexture.texture = blue;
		audioSource = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
      	audioSource.loop = false;
      	audioSource.playOnAwake = false;
      	audioSource.clip = orderSound;
		audioSource.volume = volume;
		NotificationCenter.DefaultCenter().AddObserver(this,"WorkingB");		
		NotificationCenter.DefaultCenter().AddObserver(this, "BikeButtonPressedB");
		TexturePosition();
		isGo = true;
		isStart = true;
		down = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		for(int iPoint = 0; iPoint < Input.touchCount; iPoint ++) {
				Touch touch = Input.GetTouch(iPoint);
			if(touch.phase == TouchPhase.Began) 
				{	//DOTYK W OBSZAR GUITEXTURE
				if(guiTexture.HitTest(touch.position) && isGo && isStart)	
					{
					guiTexture.texture = blue;
					}						
				}
			// Stationary repeats while a finger is held still, so the button shows gray during the
			// press and returns to blue when the touch ends.
			if(touch.phase == TouchPhase.Stationary) 
				{	//DOTYK W OBSZAR GUITEXTURE
				if(guiTexture.HitTest(touch.position) && isGo && isStart)
					{
					guiTexture.texture = gray;	
					}						
				}
			if(touch.phase == TouchPhase.Ended) 
				{
					if(guiTexture.HitTest(touch.position))	//DOTYK W OBSZAR GUITEXTURE
						{
							// The button acts only when both locks are open. BikeButtonPressedB
							// closes isGo for one second, and isStart stays closed until WorkingB
							// reopens it.
							if(isGo && isStart)
								{
								touchCount = touchCount + 1;
								guiTexture.texture = blue;
								NotificationCenter.DefaultCenter().PostNotification(this,"GoAheadBike");
								NotificationCenter.DefaultCenter().PostNotification(this,"BikeButtonPressedF");
								BikeButtonPressedB();
								isStart = false;
									//GLOWNA CZESC FUNKCJI
								}
								// Plays for every touch that ends on the texture, even while the
								// button is locked.
								audioSource.Play();
						}
				}
		}
		
		// The timer adds frame time, so at 60 frames per second isGo reopens after about 60
		// frames.
		if(down == true)
			{
				time = time + Time.deltaTime;
				if(time >= 1)
					{	
						isGo = true;
						down = false;
						time = 0;
					}
			}
	}
	
	public virtual void BikeButtonPressedB () {
		down = true;
		isGo = false;

	}
	
	public virtual void TexturePosition () {
		// To Pixel
		float resultX = Screen.width - ((Screen.width/100f*1.8554688f) + (Screen.width/100f*7.8125f));
		Rect PixelRect = guiTexture.pixelInset; 
		PixelRect.x = resultX;
		guiTexture.pixelInset = PixelRect;
		
		float positionY = Screen.height/100f*68.359375f;
		Rect PixelRectY = guiTexture.pixelInset; 
		PixelRectY.y = positionY;
		guiTexture.pixelInset = PixelRectY;
		
		float positionWidth = Screen.width/100f*7.8125f;	
		Rect PixelRectWidth = guiTexture.pixelInset; 
		PixelRectWidth.width = positionWidth;
		guiTexture.pixelInset = PixelRectWidth;
		
		float positionHeight = Screen.height/100f*10.416667f;	
		Rect PixelRectHeight = guiTexture.pixelInset; 
		PixelRectHeight.height = positionHeight;
		guiTexture.pixelInset = PixelRectHeight;
	}
	
	public virtual void WorkingB ( Notification notification) {
 	
 	workingAmount = Convert.ToInt32(notification.data);
 		// An amount above 3 leaves isStart false, so the button stays locked after such a slide.
 		if(workingAmount <= 3)
 		{
 		isStart = true;
 		}	
 }
}
