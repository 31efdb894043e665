/*
 * Drives a touch button that is hidden until a Move notification gives a positive x target. It
 * fades in to half opacity, slides horizontally to the target and reports taps by posting
 * ButtonPressedBike with 4. Start delays, registers the handlers, places the rect and loads the
 * saved choice. Update processes touches and the fade flags, and hands over to Movement after the
 * fade-in.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneBike4 : MonoBehaviour {

	////////////////////////////////////////MY COUNT MODE ////////////////////////////////////////
	int countMe;
	///////////////////////////////////////END MY COUNT MODE///////////////////////////////////
	
	public Texture2D myGUI2NonPressed2;
	public Texture2D myGUI2Pressed2;
	
	public Texture2D myPole2;
	public Texture2D mypole22;
	
	
	public AudioClip soundy;
	float Volume = 4;
	AudioSource soundBike;
	
	
	
	/// <summary>
	/// Last x written by Movement or read in Start. It is compared with myNewPositionX to decide
	/// whether to keep sliding.
	/// </summary>
	float myPixelInsetNEW;
	/// <summary>
	/// Must be set for any touch to act. Sliding and the fade-out clear it; arrival, showing the
	/// button, or WorkingB set it.
	/// </summary>
	bool isFocused;
	bool isUnFocused;
	bool isFocusedAnim;
	
	float myNewPositionX;
	/// <summary>
	/// Latest value from Count. countTEMP keeps the value current at the last arrival, and
	/// comparing them picks the direction.
	/// </summary>
	int count;
	int countTEMP;
	bool isMoving;
	bool isBar;
	
	/// <summary>
	/// 4 picks myPole2/mypole22, anything else the default pair. It comes from PlayerPrefs, then
	/// from GUI2Set.
	/// </summary>
	int BikeChosen;
	
	//-------------------------------------

	public virtual System.Collections.IEnumerator Start (){
		Debug.Log("Start Zycia w B4");
		
	yield return new WaitForSeconds(0.26f);
		GetComponent<GUITexture>().enabled = false;
		NotificationCenter.DefaultCenter().AddObserver( this, "MoveBackBikeB4" );
		NotificationCenter.DefaultCenter().AddObserver( this, "MoveAheadBikeB4" );
		
		NotificationCenter.DefaultCenter().AddObserver( this, "Count" );
		
		
		TexturePosition();
		// With countTEMP at 1, a first Count above 1 slides left and one below 1 slides right.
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
	
		// Each touch is tested on its own against this texture while isFocused holds. Moved and
		// Canceled phases change nothing.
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
			
			// Lifting on the button completes a tap: play the sound, post 4 and go back to the
			// unpressed texture.
			if (myTouch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(myTouch.position) && isFocused == true)
			{
				countMe ++;
				soundBike.Play();
				
					
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedBike", 4);
				GUI2SetUp();
				
			}
			i++;
		}
		
		// Alpha drops 0.5 per second, about 1 s from 0.5. At 0 the texture is disabled and touches
		// stop.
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
				
				isFocused = false;
				isMoving = false;
			}
		}
		
		
		// Alpha climbs at the same rate and stops at 0.5, about 1 s from 0. Then isBar starts
		// Movement.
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
	
	
	/////////////////////////////////////////////

	
	public virtual void MoveBackBikeB4( Notification notification  )
	{
		// Target 0 fades a visible button out. A positive target enables a hidden one at alpha 0
		// and begins the fade-in. A negative target is stored only.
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
			
			// Holds for an already enabled texture as well as one just enabled, so a fade-out in
			// progress reverses into a fade-in.
			if(GetComponent<GUITexture>().enabled == true1)
			{
				isUnFocused = true;
				isFocusedAnim = false;
			}
		}
	}
	/// <summary>
	/// Handles its notification exactly as MoveBackBikeB4 does.
	/// </summary>
	public virtual void MoveAheadBikeB4( Notification notification  )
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
				isUnFocused = true;
				isFocusedAnim = false;
			}
		}
	}
	public virtual void Count( Notification notification  ){
		count = (int)System.Convert.ToInt32(notification.data);
	}
	
	
	/// <summary>
	/// Moves x 250 px per second toward myNewPositionX, snaps on reaching it, and copies count into
	/// countTEMP. Direction comes from count versus countTEMP, so a rise in count with the target
	/// to the right snaps at once. Example: 300 to 200 at 0.02 s frames takes about 20 frames.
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
		
		// Equal counts end the slide. This also covers the frame of arrival, after countTEMP was
		// updated.
		if(count == countTEMP)
		{
			
			isBar = false;
		}
		
	}
	
	/// <summary>
	/// For a 1024x768 screen: x ≈ 1024 - 344.8 + 20.6 = 699.8, y = 416, width 165, height ≈ 51.75.
	/// </summary>
	public virtual void TexturePosition(){
		float MyX =	Screen.width 
			- 
				(Screen.width/100f* 13.671875f + ((Screen.width/100f)*20 )) + (Screen.width/100f*16.113281f/8);
		
		Rect pixelInset321 = GetComponent<GUITexture>().pixelInset; pixelInset321.x = MyX; GetComponent<GUITexture>().pixelInset = pixelInset321;
		
		float MyY =( Screen.height /100f*54.166668f );
		Rect pixelInset1 = GetComponent<GUITexture>().pixelInset; pixelInset1.y = MyY; GetComponent<GUITexture>().pixelInset = pixelInset1;
		
		
		float myW =(Screen.width/100f*16.113281f);
		Rect pixelInset = GetComponent<GUITexture>().pixelInset; pixelInset.width = (myW); GetComponent<GUITexture>().pixelInset = pixelInset;
		
		
		float myH = (Screen.height/100f)*6.7382812f;		
		Rect pixelInset3 = GetComponent<GUITexture>().pixelInset; pixelInset3.height = (myH); GetComponent<GUITexture>().pixelInset = pixelInset3; 
	}
	
	
	/// <summary>
	/// Gives touch input back only between a Move handler showing the button and the fade-out
	/// hiding it.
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
	/// Unpressed look: myPole2 when 4 is chosen, otherwise myGUI2NonPressed2.
	/// </summary>
	public virtual void GUI2SetUp()
	{
		if(BikeChosen ==4)
		{
			GetComponent<GUITexture>().texture =  myPole2;
		}
		else
		{
		GetComponent<GUITexture>().texture = myGUI2NonPressed2;
		}
	}
	public virtual void GUI2SetDown()
	{
		if(BikeChosen ==4)
		{
			GetComponent<GUITexture>().texture =  mypole22;
		}
		else
		{
		GetComponent<GUITexture>().texture =  myGUI2Pressed2;
		}
	}
}
