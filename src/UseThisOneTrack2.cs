/*
 * A touch button drawn with a GUITexture shows the state of track 2 and slides and fades in
 * response to notifications. Start registers the observers, sizes the rectangle from screen
 * percentages and adds an AudioSource, then after two short waits reads the saved selection and
 * picks a texture. Each frame, Update handles touches, then steps the fade flags goback and
 * goback1. A finished fade-in sets movement, and Movement then slides the inset toward distanceC
 * until countTrackView catches up with countTrack. The start flag gates touches and is cleared
 * while sliding and after a fade-out.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(UnityEngine.GUITexture))]
public class UseThisOneTrack2 : MonoBehaviour
{
    /// <summary>
    /// Incremented on each completed press; nothing in the class reads it.
    /// </summary>
    private int trackSelectBut;
    public Texture2D texture1;
    public Texture2D texture4;
    public Texture2D texture2;
    public Texture2D texture5;
    public Texture2D texture3;
    public Texture2D texturechange1;
    public AudioClip buttonSound;
    private float maxAudioVolume;
    private AudioSource audioSource;
    /// <summary>
    /// Target x from the last move notification; zero means fade out instead of move.
    /// </summary>
    private float distanceC;
    private bool goback;
    private bool goback1;
    private bool movement;
    /// <summary>
    /// The x last written to the inset by this class, compared with distanceC to decide whether to
    /// keep sliding.
    /// </summary>
    private float distance;
    private int countTrack;
    /// <summary>
    /// Position the button has finished sliding to; Movement moves only while it differs from
    /// countTrack.
    /// </summary>
    private int countTrackView;
    /// <summary>
    /// start gates touch handling; working decides whether WorkingT may set start again after a
    /// fade-out.
    /// </summary>
    private bool start;
    private bool working;
    /// <summary>
    /// Selected track number; 2 means this button's track is the selected one.
    /// </summary>
    private int tracktoysee;
    private int bought;
    /// <summary>
    /// Bought flag for track 2, refreshed from prefs by GUI2SetCheckBought.
    /// </summary>
    private bool check1;

    public UseThisOneTrack2()
    {
        maxAudioVolume = 4.0f;
    }

    /// <summary>
    /// Runs as a coroutine so the selection read and the texture setup happen 0.1 s apart, after
    /// the observers are in place.
    /// </summary>
    public virtual IEnumerator Start()
    {
        guiTexture.enabled = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB2");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB2");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();
        countTrackView = 1;
        distanceC = 0;
        // Read after TexturePosition so distance starts at the computed x.
        distance = guiTexture.pixelInset.x;
        start = true;
        working = true;
        NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
        /////GUI2////
        NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
        tracktoysee = 0;
        audioSource = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        audioSource.loop = false;
        audioSource.playOnAwake = false;
        audioSource.clip = buttonSound;
        audioSource.volume = maxAudioVolume;
        yield return new WaitForSeconds(.1f);
        GUI2SetCheck();
        yield return new WaitForSeconds(.1f);
        GUI2SetUp();
    }

    public virtual void Update()
    {
        int i = 0;
        while (i<Input.touchCount)
        {
            Touch myTouch = Input.GetTouch(i);

            
            // Began shows the normal texture and Stationary the pressed one; Ended plays the
            // sound, posts the press and restores the normal texture.
            if(myTouch.phase == TouchPhase.Began && guiTexture.HitTest(myTouch.position) && start)
            { 
                GUI2SetUp(); 
            }
            
            if(myTouch.phase == TouchPhase.Stationary && guiTexture.HitTest(myTouch.position) && start)
            {   
                GUI2SetDown();
            }

           // ////CHECKING WHETER TOUCHING THE BUTTON OR NOT//////
            if(myTouch.phase == TouchPhase.Ended && guiTexture.HitTest(myTouch.position) && start)
            {           
                trackSelectBut = trackSelectBut+1;
                audioSource.Play();
                // The data 2 tells observers which track button was pressed.
                NotificationCenter.DefaultCenter().PostNotification(this,"ButtonPressedTrack",2);
				GUI2SetUp();	
				
            }
            
            i++;
        }
      
      
        ////FADEOUT CASE///
        if (goback)
        {
            
            // Alpha drops by 0.5 per second, so a fade from 0.5 takes about one second. At zero,
            // the button is hidden and start and working are cleared, so touches and WorkingT are
            // ignored until a later fade-in.
            if (guiTexture.color.a > 0)
            {
                float val = guiTexture.color.a - Time.deltaTime * 0.5f;
				Color gh = guiTexture.color;
				gh.a = val;
				guiTexture.color = gh;
            }
            else if (!(guiTexture.color.a > 0))
            {
                goback = false;
                float val = 0;
				Color temp = guiTexture.color;
				temp.a = val;
				guiTexture.color = temp; 
				guiTexture.enabled = false;
                start = false;
                working = false;
            }
        }
      
      
	  //////FADEIN CASE///
		else if (goback1)
        {
            // Fades in only to 0.5. Reaching it clamps the alpha and sets movement, so the slide
            // starts only after the fade-in is complete.
            if (guiTexture.color.a < 0.5f)
            {
                float val = guiTexture.color.a + Time.deltaTime* 0.5f;
				Color temp = guiTexture.color;
				temp.a = val;
				guiTexture.color = temp ;
            }
            else if (!(guiTexture.color.a < 0.5f))
            {
                float val = 0.5f;
				Color temp = guiTexture.color;
				temp.a = val;
				guiTexture.color = temp; 
				movement = true;
				goback1 = false;
            }
        }
        
        if (movement)
        {
            Movement();
		}
	}  
	
	/// <summary>
	/// The data is a float x. Zero starts a fade-out if the button is visible. A positive value
	/// fades it in: a hidden button is re-enabled at alpha 0 with start and working set, and a
	/// visible one has its fade-out cancelled. A negative value is stored but changes no flag.
	/// </summary>
	public virtual void MoveBackTrackB2(Notification notification)
	{
		distanceC = RuntimeServices.UnboxSingle(notification.data);
		
		if(distanceC == 0)//////FADEOUT CASE///
		{
			if(guiTexture.color.a > 0)
				{
					goback = true;
				}		
		}
		else
		{
			if(distanceC > 0)////FADEIN-INITIALIZATION////
			{
				if(!(guiTexture.enabled))
				{
					guiTexture.enabled=true;
					float val = 0;
					Color temp = guiTexture.color;
					temp.a = val ;
					guiTexture.color = temp;
					goback1 = true;
					start = true;
					working = true;
				}
				else if(guiTexture.enabled == true)
				{
					goback1 = true;
					goback = false;
				}
			}	
		}
 	}	
	
	
	
	
	
	/// <summary>
	/// Same handling as MoveBackTrackB2, for the notification of the other direction.
	/// </summary>
	public virtual void MoveAheadTrackB2(Notification notification)
	{
		distanceC = RuntimeServices.UnboxSingle(notification.data);
		if(distanceC == 0)
			{
				if(guiTexture.color.a > 0)
				{
					goback = true;
				}
			}
		else
		{
			if(distanceC > 0)
			{ 
				if(!(guiTexture.enabled))
				{
					guiTexture.enabled=true;
					float val = 0;
					Color temp = guiTexture.color;
					temp.a = val ;
					guiTexture.color = temp;
					goback1 = true;
					start = true;
					working = true;
				}
				else if(guiTexture.enabled == true)
				{
					goback1 = true;
					goback = false;
				}
			}	
		}	
	}
	
	
	
	
	/// <summary>
	/// Only stores the count; the slide begins when the next fade-in completes.
	/// </summary>
	public virtual void CountT(Notification notification)
	{
		countTrack = RuntimeServices.UnboxInt32(notification.data);
	}       

	/// <summary>
	/// Slides 250 px per second: left when countTrack is greater than countTrackView, right when it
	/// is smaller. For example, from x 420 to 170 takes about one second. On passing the target it
	/// snaps to distanceC, records the new view count and re-enables touches; equal counts just
	/// stop.
	/// </summary>
	public virtual void Movement()
	{
		
		if(countTrack > countTrackView)
		{
			
			if(distance > distanceC)
			{
				float newAlpha = guiTexture.pixelInset.x - Time.deltaTime * 250;
				Rect temp = guiTexture.pixelInset;
				temp.x = newAlpha;
				guiTexture.pixelInset = temp;
				distance = guiTexture.pixelInset.x;
				start = false;
			}
			else if(!(distance > distanceC))
			{
				float newAlpha = distanceC;
				Rect temp = guiTexture.pixelInset;
				temp.x = newAlpha;
				guiTexture.pixelInset = temp; 
				movement = false;
				distance = distanceC;
				countTrackView = countTrack; 
				start = true;
			}
		}
		
		
		
		
		
		else if(countTrack < countTrackView)
		{
			if(distance < distanceC)
			{
				float newAlpha = guiTexture.pixelInset.x + Time.deltaTime * 250 ;
				Rect temp = guiTexture.pixelInset;
				temp.x = newAlpha;
				guiTexture.pixelInset = temp; 
				distance = guiTexture.pixelInset.x;
				start = false;
			}
			else if(!(distance < distanceC))
			{
				float newAlpha = distanceC;
				Rect temp = guiTexture.pixelInset;
				temp.x = newAlpha;
				guiTexture.pixelInset = temp;  
				movement = false;
				distance = distanceC;
				countTrackView = countTrack;
				start = true; 
			}
		}
		else if(countTrack == countTrackView)
		{
			  movement = false; 
		}
	}	
	/// <summary>
	/// Re-enables touches only while the button has not faded out.
	/// </summary>
	public virtual void WorkingT()
	{
		if(working)
		{
			start = true;
		}
	}
	
	/// <summary>
	/// A missing key gives 0, so no track counts as selected.
	/// </summary>
	public virtual void GUI2SetCheck()
	{
		if(PlayerPrefs.HasKey("TrackSelected"))
		{
			tracktoysee = PlayerPrefs.GetInt("TrackSelected");
		}
		else if(!(PlayerPrefs.HasKey("TrackSelected")))
		{
			tracktoysee = 0;
		}
	}

	
	/// <summary>
	/// Only a stored value of exactly 1 counts as bought.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if(PlayerPrefs.HasKey("Track2"))
		{
			if(PlayerPrefs.GetInt("Track2") == 1)
			{
				check1 = true;
			}
			else if(PlayerPrefs.GetInt("Track2") != 1)
			{
				check1 = false;
			}
		}
		else if(!(PlayerPrefs.HasKey("Track2")))
		{
			check1 = false;
		}
	}
	

	public virtual void GUI2SetTrack(Notification notification)
	{
		tracktoysee = RuntimeServices.UnboxInt32(notification.data);
		GUI2SetUp();
	}
	
	/// <summary>
	/// The selected track shows texture3. Otherwise the bought state is re-read from prefs,
	/// choosing texture1 when bought and texture2 when not.
	/// </summary>
	public virtual void GUI2SetUp()
	{ 
		if(tracktoysee == 2)
		{ 
			guiTexture.texture = texture3;
			
		}
 		else 
		{
			GUI2SetCheckBought();
			if(check1)
			{
				guiTexture.texture = texture1;
			}
			else if(!check1)
			{
				guiTexture.texture = texture2;
			}
		}
	}
	/// <summary>
	/// Uses check1 as last set, without re-reading prefs.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if(tracktoysee == 2)
		{ 
			guiTexture.texture = texturechange1;
		}
		else if(check1)
		{
			guiTexture.texture = texture4;
		}
		else if(!check1)
		{
			guiTexture.texture = texture5;
		}
	}
	
	/// <summary>
	/// The data 2 sets check1 in memory only; the next GUI2SetUp re-reads prefs and overwrites it.
	/// </summary>
	public virtual void BoughtTrack(Notification notification)
	{
		bought = RuntimeServices.UnboxInt32(notification.data);
		if(bought == 2)
		{
			check1 = true;
		}
	} 
	
	

    /// <summary>
    /// Sizes the inset from fractions of the screen. For a 1000 px wide screen: x = 500 - 100 +
    /// 20.14 = 420.14 and width = 161.13. For a 1000 px tall screen: y = 140.63 and height = 67.38.
    /// </summary>
    public virtual void TexturePosition()
    {
        float x = ((Screen.width) / 2f) - ((Screen.width) / 100f * 20 / 2) + (((Screen.width) / 100f) * 16.113281f / 8);
        Rect temp = (guiTexture.pixelInset);
        temp.x = x;
        (guiTexture.pixelInset) = temp;

        float y = (Screen.height) / 100f * 14.0625f;
        temp = (guiTexture.pixelInset);
        temp.y = y;
        (guiTexture.pixelInset) = temp;

        float width = (Screen.width) / 100f * 16.113281f;
        temp = (guiTexture.pixelInset);
        temp.width = width;
        (guiTexture.pixelInset) = temp;

        float height = (Screen.height) / 100f * 6.7382812f;
        temp = (guiTexture.pixelInset);
        temp.height = height;
        (guiTexture.pixelInset) = temp;
    }
	
    public virtual void Main()
    {
    }
}
