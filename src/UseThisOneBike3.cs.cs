/*
 * Runs a touch button that stays hidden until a Move notification brings a positive x target. It
 * then fades in to half opacity, slides to that target and answers taps. Start waits, registers
 * the handlers, places the rect and reads the saved choice. Update handles touches and the two
 * fade flags, and calls Movement once the fade-in ends. A completed tap posts ButtonPressedBike
 * with 3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneBike3 : MonoBehaviour
{
	////////////////////////////////////////MY COUNT MODE ////////////////////////////////////////
	int countMe;
	///////////////////////////////////////END MY COUNT MODE///////////////////////////////////
	
	public Texture2D myGUI2NonPressed;
	public Texture2D myGUI2Pressed;
	public Texture2D myPole;
	public Texture2D mypole2;
	
	
	public AudioClip soundy;
	float Volume = 4;
	AudioSource soundBike;
	
	
	
	float myPixelInsetNEW;
	/// <summary>
	/// Gates every touch phase in Update. It is cleared while sliding and by the fade-out, and set
	/// again on arrival, when a Move handler shows the button, or by WorkingB.
	/// </summary>
	bool isFocused;
	bool isUnFocused;
	bool isFocusedAnim;
	
	float myNewPositionX;
	/// <summary>
	/// count is the latest Count value. countTEMP is the value that was current at the last
	/// arrival. Their order picks the slide direction.
	/// </summary>
	int count;
	int countTEMP;
	bool isMoving;
	bool isBar;
	
	/// <summary>
	/// 3 selects myPole/mypole2 and any other value the default pair. It is read from PlayerPrefs
	/// and replaced by GUI2Set.
	/// </summary>
	int BikeChosen;
	
	//-------------------------------------

	public virtual System.Collections.IEnumerator  Start (){
		Debug.Log("start Zycia w B3");
		
	yield return new WaitForSeconds(0.26f);
		GetComponent<GUITexture>().enabled = false;
		NotificationCenter.DefaultCenter().AddObserver( this, "MoveBackBikeB3" );
		NotificationCenter.DefaultCenter().AddObserver( this, "MoveAheadBikeB3" );
		
		NotificationCenter.DefaultCenter().AddObserver( this, "Count" );
		
		
		TexturePosition();
		// Starting at 1 means that a first Count above 1 slides left and one below 1 slides right.
		countTEMP = 1;
		
		myNewPositionX = 0;	
		myPixelInsetNEW = GetComponent<GUITexture>().pixelInset.x;
		
				
		isMoving = false;
		isBar = false;

		NotificationCenter.DefaultCenter().AddObserver( this, "WorkingB" );
		
		NotificationCenter.DefaultCenter().AddObserver( this, "GUI2Set" );
		
		soundBike = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		soundBike.loop = false;
		soundBike.playOnAwake = false;
		soundBike.clip = soundy;
		
		soundBike.volume =Volume;
		
		GUI2SetCheck();
		yield return new WaitForSeconds(0.26f);
		GUI2SetUp();
		
	}
	
	public virtual void Update()
	{
	
		
		// A touch counts only if it hits this texture while isFocused is set. Moved and Canceled
		// touches leave the texture unchanged.
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch myTouch = Input.GetTouch(i);
			if (myTouch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(myTouch.position) && isFocused == true)
			{
			
				GUI2SetUp();
			}
			if (myTouch.phase == TouchPhase.Stationary && GetComponent<GUITexture>().HitTest(myTouch.position) && isFocused == true)
			{
				
				GUI2SetDown();
			}
			
			// A finger lifted on the button is a tap: it plays the sound, posts this button's
			// number 3 and restores the unpressed texture.
			if (myTouch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(myTouch.position) && isFocused == true)
			{
				countMe ++;
				soundBike.Play();
				
					
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedBike", 3);
				
				GUI2SetUp();
				
			}
			i++;
		}
		
		// Fades out at 0.5 alpha per second, so from 0.5 it takes about 1 s. At 0 the texture is
		// disabled and touches stop.
		if (isFocusedAnim == true)
		{
			if (GetComponent<GUITexture>().color.a > 0)
			{
				Color fadeColor = GetComponent<GUITexture>().color; fadeColor.a -= Time.deltaTime * 0.5f; GetComponent<GUITexture>().color = fadeColor;
			}
			if (GetComponent<GUITexture>().color.a <= 0)
			{
				isFocusedAnim = false;
				Color hiddenColor = GetComponent<GUITexture>().color; hiddenColor.a = 0.0f; GetComponent<GUITexture>().color = hiddenColor;
				GetComponent<GUITexture>().enabled = false;
				isMoving = false;
				isFocused = false;
			}
		}
		
		
		// Fades in at the same rate up to 0.5, about 1 s from 0. Only then does isBar let Movement
		// run.
		if (isUnFocused == true)
		{
			
			if (GetComponent<GUITexture>().color.a < 0.5f)
			{
				Color fadeColor = GetComponent<GUITexture>().color; fadeColor.a += Time.deltaTime * 0.5f; GetComponent<GUITexture>().color = fadeColor;
			}
			if (GetComponent<GUITexture>().color.a >= 0.5f)
			{
				Color shownColor = GetComponent<GUITexture>().color; shownColor.a = 0.5f; GetComponent<GUITexture>().color = shownColor;
				isBar = true;
				isUnFocused = false;
			}
		}
		if (isBar == true)
		{
			Movement();
		}
	}
	
	/// <summary>
	/// A 0 target fades a visible button out. A positive target shows a hidden button at alpha 0
	/// and starts the fade-in. A negative target is only stored.
	/// </summary>
	public virtual void MoveBackBikeB3( Notification notification  )
	{
		bool true1 = true;
		myNewPositionX = (float)System.Convert.ToSingle(notification.data);
		if(myNewPositionX == 0)
		{
			if(GetComponent<GUITexture>().color.a > 0)
			{
				isFocusedAnim = true;
				isUnFocused = false;
			}
		}
		if(myNewPositionX > 0)
		{
			if(GetComponent<GUITexture>().enabled == false)
			{
				GetComponent<GUITexture>().enabled = true;
				float a = 0;
				Color color = GetComponent<GUITexture>().color; color.a = a; GetComponent<GUITexture>().color = color;
				
				isUnFocused = true;
				isFocused = true;
				isMoving = true;
			}
			
			// Runs whether the texture was already enabled or was just enabled above, so any
			// fade-out in progress is turned back into a fade-in.
			if(GetComponent<GUITexture>().enabled == true1)
			{
				isFocusedAnim = false;
				isUnFocused = true;
			}
		}
	}
	public virtual void MoveAheadBikeB3( Notification notification  )
	{
		
		bool true1 = true;
		myNewPositionX = (float)System.Convert.ToSingle(notification.data);
		if(myNewPositionX == 0)
		{
			if(GetComponent<GUITexture>().color.a > 0)
			{
				isFocusedAnim = true;
				isUnFocused = false;
			}
		}
		if(myNewPositionX > 0)
		{
			if(GetComponent<GUITexture>().enabled == false)
			{
				
				GetComponent<GUITexture>().enabled = true;
				float a = 0;
				Color color = GetComponent<GUITexture>().color; color.a = a; GetComponent<GUITexture>().color = color;
				
				isUnFocused = true;
				isFocused = true;
				isMoving = true;
			}
			
			if(GetComponent<GUITexture>().enabled == true1)
			{
				isFocusedAnim = false;
				isUnFocused = true;
			}
		}
	}
	public virtual void Count( Notification notification  ){
		count = (int)System.Convert.ToInt32(notification.data);
	}
	
	
	/// <summary>
	/// Slides the inset 250 px per second until x reaches myNewPositionX, then snaps there and
	/// copies count into countTEMP. The direction follows count versus countTEMP, not the sign of
	/// the distance. Example: from x 300 to 200 with 0.02 s frames is 5 px a frame, about 20
	/// frames.
	/// </summary>
	public virtual void Movement(){
		
		
		
		if (count > countTEMP)
		{
			if(myPixelInsetNEW > myNewPositionX)
			{
				Rect movingInset = GetComponent<GUITexture>().pixelInset; movingInset.x -= Time.deltaTime * 250; GetComponent<GUITexture>().pixelInset = movingInset;
				myPixelInsetNEW = GetComponent<GUITexture>().pixelInset.x;
				
				isFocused = false;
			}
			if(myPixelInsetNEW <= myNewPositionX)
			{
				Rect finalInset = GetComponent<GUITexture>().pixelInset; finalInset.x = myNewPositionX; GetComponent<GUITexture>().pixelInset = finalInset;
				
				isBar = false;
				
				myPixelInsetNEW = myNewPositionX;
				countTEMP = count;
				isFocused = true;
				
			}
		}
		
		
		if(count < countTEMP)
		{
			if(myPixelInsetNEW < myNewPositionX)
			{
				Rect movingInset = GetComponent<GUITexture>().pixelInset; movingInset.x += Time.deltaTime * 250; GetComponent<GUITexture>().pixelInset = movingInset;
				myPixelInsetNEW = GetComponent<GUITexture>().pixelInset.x;
				
				isFocused = false;
			}
			
			if(myPixelInsetNEW >= myNewPositionX)
			{
				Rect finalInset = GetComponent<GUITexture>().pixelInset; finalInset.x = myNewPositionX; GetComponent<GUITexture>().pixelInset = finalInset;
				
				isBar = false;
				
				myPixelInsetNEW = myNewPositionX;
				countTEMP = count;
				isFocused = true;
				
			}
			
		}
		
		// With count unchanged nothing is left to do. This also runs right after an arrival has
		// set countTEMP equal to count.
		if(count == countTEMP)
		{
			
			isBar = false;
		}
		
	}
	/// <summary>
	/// On a 1024x768 screen: x = 1024 - (140 + 204.8) + 165/8 ≈ 699.8, y = 416, width 165, height ≈
	/// 51.75.
	/// </summary>
	public virtual void TexturePosition(){
		float MyX =	Screen.width 
			- 
				(Screen.width/100f* 13.671875f + ((Screen.width/100f)*20 )) + (Screen.width/100f*16.113281f/8);
		
		Rect pixelInset321 = GetComponent<GUITexture>().pixelInset; pixelInset321.x = MyX; GetComponent<GUITexture>().pixelInset = pixelInset321;
		
		float MyY = ( Screen.height /100f*54.166668f );
		Rect pixelInset1 = GetComponent<GUITexture>().pixelInset; pixelInset1.y = MyY; GetComponent<GUITexture>().pixelInset = pixelInset1;
		
		
		float myW =(Screen.width/100f*16.113281f);
		Rect pixelInset = GetComponent<GUITexture>().pixelInset; pixelInset.width = (myW); GetComponent<GUITexture>().pixelInset = pixelInset;
		
		
		float myH = (Screen.height/100f)*6.7382812f;		
		Rect pixelInset3 = GetComponent<GUITexture>().pixelInset; pixelInset3.height = (myH); GetComponent<GUITexture>().pixelInset = pixelInset3; 
	}
	
	
	/// <summary>
	/// Restores touch input only while isMoving is set, which is between a Move handler showing the
	/// button and the fade-out hiding it.
	/// </summary>
	public virtual void WorkingB()
	{
	if(isMoving){isFocused = true;}
		
	}
	
	
	public virtual void GUI2SetCheck()
	{
		if(PlayerPrefs.HasKey("BikeChosen"))
		{
			
			BikeChosen = PlayerPrefs.GetInt("BikeChosen");
		}
		else{
			BikeChosen = 0;
		}
	}
	
	public virtual void GUI2Set(Notification notification)
	{
		BikeChosen = (int)System.Convert.ToInt32(notification.data);
		GUI2SetUp();
	}

	/// <summary>
	/// Unpressed look: myPole when 3 is the chosen value, otherwise myGUI2NonPressed.
	/// </summary>
	public virtual void GUI2SetUp()
	{
		if(BikeChosen ==3)
		{
			GetComponent<GUITexture>().texture =  myPole;
		}
		else
		{
		GetComponent<GUITexture>().texture = myGUI2NonPressed;
		}
	}
	public virtual void GUI2SetDown()
	{
		
		if(BikeChosen ==3)
		{
			GetComponent<GUITexture>().texture =  mypole2;
		}
		else
		{
		GetComponent<GUITexture>().texture =  myGUI2Pressed;
		}
	}	
}
