/*
 * Fades and slides a bike image centred on the screen, and also swaps its texture by a saved
 * unlock flag. The move handlers store a target x and start a fade out (target 0) or a fade in
 * (target above 0), and Count stores the amount that picks the slide direction. Once a fade-in
 * reaches alpha 0.5, Update calls Movement each frame until the image reaches the target. Each
 * completed slide posts WorkingB with that amount. LockedImage runs at start and then on a timer,
 * so a flag saved later still changes the texture.
 */
using System;
using UnityEngine;

[Serializable]
public class Bike05 : MonoBehaviour {
	private float position;
	private bool gotoP1;
	private bool comeToP2;
	private bool animationEnd;
	private float currentPosition;
	private int workingAmount;
	private int lastWorkingAmount;
	/// <summary>
	/// Shown when the Bike5 flag is 1; gray is shown otherwise.
	/// </summary>
	public Texture2D blue;
	public Texture2D gray;
	
	
	// Use this for initialization
	public virtual void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeI5");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeI5");
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
		
		TexturePosition();
		
		lastWorkingAmount = 1;
		position = 0;
		currentPosition = guiTexture.pixelInset.x;
		// Unlike a hidden image, this one shows at once with whatever alpha it already has. A
		// positive target then skips the alpha reset and fades in from that level.
		guiTexture.enabled = true;
		
		LockedImage();
		// The direct call above sets the texture immediately. After that it is rechecked 1 second
		// after start and then every 1.05 seconds.
		InvokeRepeating("LockedImage",1,1.05f);
	}
	
	// Update is called once per frame
	public virtual void Update () {
// Fade-out takes about one second from 0.5. At the end the alpha is clamped to 0 and the texture
// is disabled, so the next positive target restarts from transparent.
if(gotoP1 == true)
				{
					if(guiTexture.color.a > 0)
						{
							float transColor = guiTexture.color.a - Time.deltaTime*0.5f;
							Color vColor = guiTexture.color;
							vColor.a = transColor;
							guiTexture.color = vColor;																
						}	
						if((guiTexture.color.a <= 0))
						{
							gotoP1 = false;
							float transColor = 0;
							Color vColor = guiTexture.color;
							vColor.a = transColor;
							guiTexture.color = vColor;
						
							guiTexture.enabled = false;
						
						}
				}
		
		if(comeToP2 == true)
				{
					if(guiTexture.color.a < 0.5f)
						{
							float transColor = guiTexture.color.a + Time.deltaTime*0.5f;
							Color vColor = guiTexture.color;
							vColor.a = transColor;
							guiTexture.color = vColor;																
						}	
						// Clamps any overshoot to 0.5 and only then enables Movement, so the slide
						// never overlaps the fade-in.
						if((guiTexture.color.a >= 0.5f))
						{
							float transColor = 0.5f;
							Color vColor = guiTexture.color;
							vColor.a = transColor;
							guiTexture.color = vColor;		
							animationEnd = true;									
							comeToP2 = false;
						
						}
				}
				
		if(animationEnd == true)
			{
				Movement();
			}
	}
	
	public virtual void TexturePosition () {
		// To Pixel
		float resultX = (Screen.width/2f) - ((Screen.width/100f)*20f)/2;
		Rect PixelRect = guiTexture.pixelInset; 
		PixelRect.x = resultX;
		guiTexture.pixelInset = PixelRect;
		
		float positionY = Screen.height/100f*69.791664f;
		Rect PixelRectY = guiTexture.pixelInset; 
		PixelRectY.y = positionY;
		guiTexture.pixelInset = PixelRectY;
		
		
		
		float positionWidth = Screen.width/100f*20.0f;	
		Rect PixelRectWidth = guiTexture.pixelInset; 
		PixelRectWidth.width = positionWidth;
		guiTexture.pixelInset = PixelRectWidth;
		
		float positionHeight = Screen.height/100f*20.0f;	
		Rect PixelRectHeight = guiTexture.pixelInset; 
		PixelRectHeight.height = positionHeight;
		guiTexture.pixelInset = PixelRectHeight;
	}
	
	public virtual void LockedImage () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unsaved flag shows gray.
		if(PlayerPrefs.GetInt("Bike5") == 1)
			guiTexture.texture = blue;
		else
			guiTexture.texture = gray;
	}
		
 public virtual void MoveBackBikeI5 ( Notification notification) {
 	bool restart = true;
	
	position = Convert.ToSingle(notification.data);
// A target of 0 fades out only while alpha is above 0; an already transparent image is left alone.
if(position == 0)
	if(guiTexture.color.a > 0)
	{
		gotoP1 =true;
		comeToP2 = false;
	}
	if(position > 0)
		{
		if(guiTexture.enabled == false)
			{
				guiTexture.enabled = true;
			float transColor = 0;
			Color vColor = guiTexture.color;
			vColor.a = transColor;
			guiTexture.color = vColor;
	
				comeToP2 = true;
			}
			// Always true once the block above has run, so any positive target clears gotoP1 and
			// starts the fade-in, which hands off to Movement.
			if(guiTexture.enabled == restart)
				{
				comeToP2 = true;
				gotoP1 = false;
				}
		
		}
 }
 
 public virtual void MoveAheadBikeI5 ( Notification notification) {
 	bool restart = true;
	
	position = Convert.ToSingle(notification.data);
if(position == 0)
	if(guiTexture.color.a > 0)
	{
		gotoP1 =true;
		comeToP2 = false;
	}
	if(position > 0)
		{
		if(guiTexture.enabled == false)
			{
				guiTexture.enabled = true;
			float transColor = 0;
			Color vColor = guiTexture.color;
			vColor.a = transColor;
			guiTexture.color = vColor;
	
			comeToP2 = true;
			}
			if(guiTexture.enabled == restart)
				{
				comeToP2 = true;
				gotoP1 = false;
				}
		
		}
 }

 /// <summary>
 /// Only records the amount. It takes effect when Movement next runs, after a fade-in completes.
 /// </summary>
 public virtual void Count ( Notification notification) {
 	workingAmount = Convert.ToInt32(notification.data);
 	
 }
 
 public virtual void Movement () {
 if(workingAmount > lastWorkingAmount)
 	{
 		if(currentPosition > position)
 			{
 				float positionX = guiTexture.pixelInset.x - Time.deltaTime * 250;	
				Rect PixelRect = guiTexture.pixelInset; 
				PixelRect.x = positionX;
				guiTexture.pixelInset = PixelRect;
				
 				currentPosition = guiTexture.pixelInset.x;
 			}
 		if(currentPosition <= position)
 			{
 				float positionX = position;	
				Rect PixelRect = guiTexture.pixelInset; 
				PixelRect.x = positionX;
				guiTexture.pixelInset = PixelRect;
				
				animationEnd = false;
 				currentPosition = position;
 				lastWorkingAmount = workingAmount;
 				// Posted only on arrival, so listeners hear of a change once the image has stopped
 				// at its target.
 				NotificationCenter.DefaultCenter().PostNotification(this,"WorkingB",workingAmount);
 			}
 	
 	}
 	
if(workingAmount < lastWorkingAmount)
 	{
 		if(currentPosition < position)
 			{
 				float positionX = guiTexture.pixelInset.x + Time.deltaTime * 250;
				Rect PixelRect = guiTexture.pixelInset; 
				PixelRect.x = positionX;
				guiTexture.pixelInset = PixelRect;
				
 				currentPosition = guiTexture.pixelInset.x; 
 			}
 		if(currentPosition >= position)
 			{
 				float positionX = position;	
				Rect PixelRect = guiTexture.pixelInset; 
				PixelRect.x = positionX;
				guiTexture.pixelInset = PixelRect;

				animationEnd = false;
 				currentPosition = position;
 				lastWorkingAmount = workingAmount;
 				NotificationCenter.DefaultCenter().PostNotification(this,"WorkingB",workingAmount);			
 			}
 	
 	}
 		
 // With equal amounts there is nothing to slide, so the gate closes and x stays where it is.
 if(workingAmount == lastWorkingAmount)
 	{
 	animationEnd = false;
 	
 	
 	}
 }
}
