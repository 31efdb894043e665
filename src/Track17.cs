using UnityEngine;
/// <summary>
/// Same fade and slide panel as the other levels, but it also posts WorkingT when it reaches its
/// target.
/// </summary>
[System.Serializable]
public class Track17 : MonoBehaviour
{
	private float moveToPosition;
	private bool hide;
	private bool show;
	private bool hintKitMovement;
	private float currentPosition;
	private int Time2;
	private int Time1;
	private float futureTrackPosition;
	
	public Texture2D track17;
	public Texture2D track17y;
	
	//Here we will subscribe/watch notifications
	public virtual  void  Start ()
	{
		//---Notifications subscribers---//
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI17");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI17");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		
		//---Positioning---//
		TexturePosition();
		
		//Set up default values
		Time1 = 1;
		moveToPosition = 0;
		
		//Get the current track position
		currentPosition = guiTexture.pixelInset.x;
		
		//---Hide track from the screen---//
		guiTexture.enabled = false;
		
		//---Check status---//
		LockedImage();
		// Re-reads saved progress every second after a 1 second delay.
		InvokeRepeating("LockedImage", 1, 1f);
	}
	
	//---Update---//
	public virtual  void  Update ()
	{
		//If track is still visible then fade it out
		if(hide)
		{
			//Fade out until texture alpha is 0
			if(guiTexture.color.a > 0)
			{
				//Calculate alpha and equal it to the texture alpha
				float alpha = guiTexture.color.a - Time.deltaTime*0.5f;
				// Color is a struct, so alpha is changed on a copy and the whole color written
				// back.
				Color texAlpha = guiTexture.color;
				texAlpha.a = alpha;
				guiTexture.color = texAlpha;
			 }
			 else if(guiTexture.color.a <= 0)
			 {
				//Tu sakoma jog track is free :) Todel jis isjungiams
				
				//It is not hiding anymore :)
				hide = false;
				
				//Check hide text alpha
				int allpha = 0;
				// Clamps alpha to exactly 0, since the last fade step can overshoot below zero.
				Color texAlpha = guiTexture.color;
				texAlpha.a = allpha;
				guiTexture.color = texAlpha;
				
				guiTexture.enabled = false;
			 }
		}
		// Fade-in stops at alpha 0.5, not fully opaque, and then allows sliding.
		if(show)
		{
			//Fade in until texture alpha is 0.5
			if(guiTexture.color.a < 0.5f)
			{
				//Calculate alpha and equal it to the texture alpha
				float alpha = guiTexture.color.a + Time.deltaTime*0.5f;
				Color texAlpha = guiTexture.color;
				texAlpha.a = alpha;
				guiTexture.color = texAlpha;
			}
			else if(guiTexture.color.a >= 0.5f)
			{
				//Show text alpha
				float allpha = 0.5f;
				Color texAlpha = guiTexture.color;
				texAlpha.a = allpha;
				guiTexture.color = texAlpha;
				
				//Tu sakoma jog track is free :) Todel jis isjungiams
				hintKitMovement = true;
				
				//It is not showing anymore :)
				show = false;
			}
		}
		//If display is allowed then call movement method
		if(hintKitMovement)
		{
			Movement();
		}
	}
	
	public virtual  void  LockedImage ()
	{
		//If the unlock flag is set then show the opened lock texture
		if(PlayerPrefs.GetInt("Track16") == 1)
		{
			guiTexture.texture = track17;
		}
		else
		{
			guiTexture.texture = track17y;
		}
	}
	
	public virtual  void  TexturePosition ()
	{
		float xpium;
		// On a 1024 pixel wide screen: 1024 - (140 + 204.8) = 679.2 pixels from the left.
		xpium = Screen.width - (Screen.width/100f * 13.671875f + Screen.width/100f * 20);
		Rect pixels = guiTexture.pixelInset;
		pixels.x = xpium;
		guiTexture.pixelInset = pixels;
		
		float ypium;
		ypium = Screen.height/100f * 26.041666f;
		Rect pixels2 = guiTexture.pixelInset;
		pixels2.y = ypium;
		guiTexture.pixelInset = pixels2;
		
		float spium;
		spium = Screen.width/100f * 20;
		Rect pixels3 = guiTexture.pixelInset;
		pixels3.width = spium;
		guiTexture.pixelInset = pixels3;
		
		float apium;
		apium = Screen.height/100f * 20;
		Rect pixels4 = guiTexture.pixelInset;
		pixels4.height = apium;
		guiTexture.pixelInset = pixels4;
	}
	
	public virtual  void  MoveBackTrackI17 ( Notification notification  )
	{
		// A payload of exactly 0 means hide; any positive value is the x target; negative values
		// change nothing visible.
		moveToPosition = System.Convert.ToSingle(notification.data);
		if(moveToPosition == 0)
		{
			if(guiTexture.color.a > 0)
			{
				hide = true;
				show = false;
			}
		}
		else if(moveToPosition > 0)
		{
			// Starting from alpha 0 makes the fade-in begin from invisible after the panel was
			// disabled.
			if(guiTexture.enabled == false)
			{
				guiTexture.enabled = true;
				//Set text alpha to null then show it
				float allpha = 0;
				Color texAlpha = guiTexture.color;
				texAlpha.a = allpha;
				guiTexture.color = texAlpha;
				show = true;
			}
			else if(guiTexture.enabled == true)
			{
				show = true;
				hide = false;
			}
		}
	}
	
	public virtual  void  MoveAheadTrackI17 ( Notification notification  )
	{
		moveToPosition = System.Convert.ToSingle(notification.data);
		if(moveToPosition == 0)
		{
			if(guiTexture.color.a > 0)
			{
				hide = true;
				show = false;
			}
		}
		else if(moveToPosition > 0)
		{
			if(guiTexture.enabled == false)
			{
				guiTexture.enabled = true;
				//Set text alpha to null then show it
				float allpha = 0;
				Color texAlpha = guiTexture.color;
				texAlpha.a = allpha;
				guiTexture.color = texAlpha;
				show = true;
			}
			else if(guiTexture.enabled == true)
			{
				show = true;
				hide = false;
			}
		}
	}
	
	public virtual  void  CountT ( Notification notification  )
	{
		// Last count received; only its relation to Time1 matters for the slide.
		Time2 = System.Convert.ToInt32(notification.data);
	}
	
	public virtual  void  Movement ()
	{
		//Check Time
		if(Time2 > Time1)
		{
			//Check if track has reached its position
			if(currentPosition >= moveToPosition)
			{
				//Move
				float xpium;
				// Moves 250 pixels per second toward the smaller target.
				xpium = guiTexture.pixelInset.x - Time.deltaTime*250;
				Rect pixels = guiTexture.pixelInset;
				pixels.x = xpium;
				guiTexture.pixelInset = pixels;
				currentPosition = guiTexture.pixelInset.x;
			}
			else if(currentPosition <= moveToPosition)
			{
				//Set new position for track 
				float xpium;
				xpium = moveToPosition;
				Rect pixels = guiTexture.pixelInset;
				pixels.x = xpium;
				guiTexture.pixelInset = pixels;
				hintKitMovement = false;
				currentPosition = moveToPosition;
				// Updated before posting, so listeners reacting to WorkingT see this panel already
				// settled.
				Time1 = Time2;
				//Send notification that track has reached its destination
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", Time2);
			}
		}
		else if(Time2 < Time1)
		{
			//Check if track has reached its position
			if(currentPosition <= moveToPosition)
			{
				//Move
				float xpium;
				xpium = guiTexture.pixelInset.x + Time.deltaTime*250;
				Rect pixels = guiTexture.pixelInset;
				pixels.x = xpium;
				guiTexture.pixelInset = pixels;
				currentPosition = guiTexture.pixelInset.x;
			}
			else if(currentPosition >= moveToPosition)
			{
				//Set new position for track 
				float xpium;
				xpium = moveToPosition;
				Rect pixels = guiTexture.pixelInset;
				pixels.x = xpium;
				guiTexture.pixelInset = pixels;
				hintKitMovement = false;
				currentPosition = moveToPosition;
				Time1 = Time2;
				//Send notification that track has reached its destination
				NotificationCenter.DefaultCenter().PostNotification(this, "WorkingT", Time2);
			}
		}
		else if(Time2 == Time1)
		{
			// Equal counts mean no page change, so the panel stays where it is and nothing is
			// posted.
			hintKitMovement = false;
		}
	}
	
	public virtual  void  Main ()
	{
	}
}
