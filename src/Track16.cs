using UnityEngine;
/// <summary>
/// Level panel that starts hidden, fades its GUITexture between alpha 0 and 0.5 on
/// MoveBack/MoveAhead notifications, then slides horizontally toward the received x position.
/// </summary>
[System.Serializable]
public class Track16 : MonoBehaviour
{
	private float moveToPosition;
	private bool hide;
	private bool show;
	private bool hintKitMovement;
	private float currentPosition;
	private int Time2;
	private int Time1;
	private float futureTrackPosition;
	
	public Texture2D track16;
	public Texture2D track16y;
	public Texture2D track16x;
	
	//Here we will subscribe/watch notifications
	public virtual  void  Start ()
	{
		//---Notifications subscribers---//
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackI16");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackI16");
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
		// Re-reads saved progress every 1.1 seconds after a 1 second delay so the artwork follows
		// unlocks made while this menu is open.
		InvokeRepeating("LockedImage", 1, 1.1f);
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
				
				// Disabling here is what later makes a show request reset alpha to 0 before fading
				// in.
				guiTexture.enabled = false;
			 }
		}
		// Hide and show are checked independently, so if both are set in one frame they act on the
		// same alpha.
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
				// Clamps alpha to exactly 0.5, since the last fade step can overshoot above it.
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
			// Sliding only starts after the fade-in has reached 0.5; a hide request does not set
			// this flag.
			Movement();
		}
	}
	
	public virtual  void  LockedImage ()
	{
		//If the unlock flag is set then show the opened lock texture
		if(PlayerPrefs.GetInt("Track16") == 1)
		{
			guiTexture.texture = track16;
		}
		else
		{
			guiTexture.texture = track16x;
		}
	}
	
	public virtual  void  TexturePosition ()
	{
		float xpium;
		// Right edge minus 13.671875% margin and 20% panel width; on a 1024 pixel wide screen,
		// 1024 - (140 + 204.8) = 679.2.
		xpium = Screen.width - (Screen.width/100f * 13.671875f + Screen.width/100f * 20);
		Rect pixels = guiTexture.pixelInset;
		pixels.x = xpium;
		guiTexture.pixelInset = pixels;
		
		float ypium;
		// On a 768 pixel high screen this is 200 pixels from the bottom.
		ypium = Screen.height/100f * 26.041666f;
		Rect pixels2 = guiTexture.pixelInset;
		pixels2.y = ypium;
		guiTexture.pixelInset = pixels2;
		
		float spium;
		// Panel width and height are 20% of the screen width and height, so the panel is not
		// square unless the screen is.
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
	
	public virtual  void  MoveBackTrackI16 ( Notification notification  )
	{
		// A payload of exactly 0 means hide; any positive value is the x target to show and slide
		// to; negative values are ignored.
		moveToPosition = System.Convert.ToSingle(notification.data);
		if(moveToPosition == 0)
		{
			// An already invisible panel is not asked to fade out again.
			if(guiTexture.color.a > 0)
			{
				hide = true;
				show = false;
			}
		}
		else if(moveToPosition > 0)
		{
			// A disabled panel may keep the alpha it had before; starting from 0 makes the fade-in
			// visible from nothing.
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
	
	public virtual  void  MoveAheadTrackI16 ( Notification notification  )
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
		// The count sent with CountT is compared with Time1 to pick the slide direction: larger
		// slides left, smaller slides right, equal does not move.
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
				// Moves 250 pixels per second, independent of screen size.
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
				// Snaps to the target once it is passed, so a final step larger than the remaining
				// distance does not overshoot.
				xpium = moveToPosition;
				Rect pixels = guiTexture.pixelInset;
				pixels.x = xpium;
				guiTexture.pixelInset = pixels;
				hintKitMovement = false;
				currentPosition = moveToPosition;
				// Storing the count marks this page change as done, so a later equal count does
				// not move the panel.
				Time1 = Time2;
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
			}
		}
		else if(Time2 == Time1)
		{
			hintKitMovement = false;
		}
	}
	
	public virtual  void  Main ()
	{
	}
}
