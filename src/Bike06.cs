/*
 * Fades and slides a bike image placed toward the right of the screen, with its texture chosen by
 * the saved Bike6 flag. Either move handler stores a target x. A target of 0 starts a fade out,
 * and a positive target clears any fade out and starts a fade in. Update runs both fades; when the
 * fade-in reaches alpha 0.5 it opens the animationEnd gate for Movement. Movement slides toward
 * the target in the direction set by the last Count amount, then posts WorkingB with that amount.
 */
using System;
using UnityEngine;

[Serializable]
public class Bike06 : MonoBehaviour {
	/// <summary>
	/// Target pixel x for the inset's left edge. A value of 0 is also read as the order to fade
	/// out.
	/// </summary>
	private float position;
	/// <summary>
	/// True while fading toward alpha 0. When the fade ends, the texture is disabled.
	/// </summary>
	private bool gotoP1;
	/// <summary>
	/// True while fading toward alpha 0.5. When the fade ends, animationEnd is set.
	/// </summary>
	private bool comeToP2;
	private bool animationEnd;
	private float currentPosition;
	private int workingAmount;
	private int lastWorkingAmount;
	public Texture2D blue;
	public Texture2D gray;
	
	
	// Use this for initialization
	public virtual void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackBikeI6");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadBikeI6");
		NotificationCenter.DefaultCenter().AddObserver(this, "Count");
		
		TexturePosition();
		
		lastWorkingAmount = 1;
		position = 0;
		currentPosition = guiTexture.pixelInset.x;
		// Visible from the start, so a first positive target fades in from the current alpha.
		guiTexture.enabled = true;
		
		LockedImage();
		InvokeRepeating("LockedImage",1,1.05f);
	}
	
	// Update is called once per frame
	public virtual void Update () {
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
					// Adds 0.5 alpha per second; with a dt of 0.02 each frame adds 0.01, so a fade
					// from 0 takes about 50 frames.
					if(guiTexture.color.a < 0.5f)
						{
							float transColor = guiTexture.color.a + Time.deltaTime*0.5f;
							Color vColor = guiTexture.color;
							vColor.a = transColor;
							guiTexture.color = vColor;																
						}	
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
	
	public virtual void LockedImage () {
		// Checked every 1.05 seconds after a 1-second delay, so saving the flag changes the
		// texture within about a second.
		if(PlayerPrefs.GetInt("Bike6") == 1)
			guiTexture.texture = blue;
		else
			guiTexture.texture = gray;
	}
	
	/// <summary>
	/// Puts the image's right edge 13.671875% of the screen width in from the right. On a 1024-wide
	/// screen, x = 1024 - 140 - 204.8 = 679.2.
	/// </summary>
	public virtual void TexturePosition () {
		// To Pixel
		float resultX = Screen.width - ((Screen.width/100f*13.671875f) + (Screen.width/100f*20.0f));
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
		
 public virtual void MoveBackBikeI6 ( Notification notification) {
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
		// Clearing the fade-out flag first means a fade-in requested during a fade-out takes over
		// from the current alpha.
		gotoP1 = false;
		if(guiTexture.enabled == false)
			{
				guiTexture.enabled = true;
			float transColor = 0;
			Color vColor = guiTexture.color;
			vColor.a = transColor;
			guiTexture.color = vColor;
	
				comeToP2 = true;
			}
			// restart is true, so any enabled texture, including one just enabled above, fades in
			// again. If it is already at 0.5, Movement restarts on the next frame.
			if(guiTexture.enabled == restart)
				{
				comeToP2 = true;
				}
		
		}
 }
 
 public virtual void MoveAheadBikeI6 ( Notification notification) {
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

 public virtual void Count ( Notification notification) {
 	workingAmount = Convert.ToInt32(notification.data);
 	
 }
 
 /// <summary>
 /// Direction comes from the amounts, not from the target. A larger amount moves left and a smaller
 /// one moves right, each at 250 pixels per second, and the image snaps to position on arrival.
 /// </summary>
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
 		// If the image starts at or past the target on this side, it is placed there in one frame.
 		if(currentPosition <= position)
 			{
 				float positionX = position;	
				Rect PixelRect = guiTexture.pixelInset; 
				PixelRect.x = positionX;
				guiTexture.pixelInset = PixelRect;
				
				animationEnd = false;
 				currentPosition = position;
 				// Storing the amount before the post makes later frames fall into the equal case
 				// and stop.
 				lastWorkingAmount = workingAmount;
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
 		
 if(workingAmount == lastWorkingAmount)
 	{
 	animationEnd = false;
 	
 	
 	}
 }
}
