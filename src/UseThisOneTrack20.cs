/*
 * A touch button for track 20 follows the same fade, slide and press pattern, with a lock added.
 * It starts hidden, with start and working false, so it shows only after a positive move
 * notification. While locked is set, touches and selection redraws are ignored and texture7 is
 * shown. The lock clears when prefs record track 19 as 1, or when LockedA reports a level of 19 or
 * more. Unlike the track 2 button, the fade-out and fade-in blocks run independently each frame;
 * the move handlers set one flag and clear the other.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(UnityEngine.GUITexture))]
public class UseThisOneTrack20 : MonoBehaviour
{
    private int trackSelectBut;
    public Texture2D texture1;
    public Texture2D texturechange;
    public Texture2D texture2;
    public Texture2D texturechange2;
    public Texture2D texturechange3;
    public Texture2D texturechange1;
    public Texture2D texture7;
    public AudioClip buttonSound;
    private float maxAudioVolume;
    private AudioSource audioSource;
    private float distanceC;
    private bool goback;
    private bool goback1;
    private bool movement;
    private float distance;
    private int countTrack;
    private int countTrackView;
    private bool start;
    /// <summary>
    /// While true, touches are ignored, GUI2SetTrack does not redraw, and texture7 stays shown.
    /// </summary>
    private bool locked;
    private bool working;
    private int tracktoysee;
    private int bought;
    /// <summary>
    /// Bought flag for track 20, refreshed from prefs by GUI2SetCheckBought.
    /// </summary>
    private bool check3;
    /// <summary>
    /// Last level count received by LockedA.
    /// </summary>
    private int levels;

    public UseThisOneTrack20()
    {
        maxAudioVolume = 4.0f;
    }
    /// <summary>
    /// Not a coroutine here, so the selection is read at once and Locked picks either texture7 or
    /// the normal texture.
    /// </summary>
    public virtual void Start()
    {
		guiTexture.enabled = false;
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB20");
        NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB20");
        NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
        TexturePosition();

        countTrackView = 1;
        distanceC = 0;
        distance = guiTexture.pixelInset.x;
        start = false;
        locked = true;
        working = false;
        NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");


        /////GUI2////
        NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
        tracktoysee = 0;
        audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        audioSource.loop = false;
		audioSource.playOnAwake = false;
        audioSource.clip = buttonSound;
        audioSource.volume = maxAudioVolume;

        // Called before Locked so that GUI2SetUp inside it sees the saved selection.
        GUI2SetCheck();
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
		Locked();
    }

    public virtual void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch myTouch = Input.GetTouch(i);

            // Every touch phase also requires the button to be unlocked.
            if (myTouch.phase == TouchPhase.Began && guiTexture.HitTest(myTouch.position) && start && !locked)
            { 
				GUI2SetUp(); 
			}

            if (myTouch.phase == TouchPhase.Stationary && guiTexture.HitTest(myTouch.position) && start && !locked)
            {
                GUI2SetDown();
            }
            if (myTouch.phase == TouchPhase.Ended && guiTexture.HitTest(myTouch.position) && start && !locked)
            {
                trackSelectBut = trackSelectBut + 1;
                audioSource.Play();
                // The data 20 identifies this button to observers of the press.
                NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 20);
				GUI2SetUp();   
            }

            i++;
        }


        ////FADEOUT CASE///
        if (goback)
        {
			
            // Fades 0.5 alpha per second; at zero the button is hidden and start and working are
            // cleared.
            if (guiTexture.color.a > 0f)
            {
                float val = guiTexture.color.a - Time.deltaTime * 0.5f;
				Color gh = guiTexture.color;
				gh.a = val;
				guiTexture.color = gh;
            }
            else if (!(guiTexture.color.a > 0f))
            {
                goback = false;
                float val = 0f;
				Color temp = guiTexture.color;
				temp.a = val;
				guiTexture.color = temp; 
				guiTexture.enabled = false;
                start = false;
                working = false;
            }
        }


        //////FADEIN CASE///
        if (goback1)
        {
            // Stops at 0.5 alpha and then starts the slide.
            if (guiTexture.color.a < 0.5f)
            {
                float val = guiTexture.color.a + Time.deltaTime * 0.5f;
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
	/// Zero starts a fade-out if the button is visible and cancels any fade-in. A positive value
	/// cancels the fade-out, then re-enables a hidden button at alpha 0 with start and working set,
	/// or simply fades in a visible one.
	/// </summary>
	public virtual void MoveBackTrackB20(Notification notification)
	{
		distanceC = RuntimeServices.UnboxSingle(notification.data);
		
		if(distanceC == 0)//////FADEOUT CASE///
		{
			if(guiTexture.color.a > 0f)
				{
					goback = true;
					goback1 = false;
				}		
		}
		else
		{
			if(distanceC > 0)////FADEIN-INITIALIZATION////
			{
				goback = false;
				if(!(guiTexture.enabled))
				{
					guiTexture.enabled=true;
					float val = 0f;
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
				}
			}	
		}	
		
	}	
	
	
	
	
	
	/// <summary>
	/// Same handling as MoveBackTrackB20, for the other direction.
	/// </summary>
	public virtual void MoveAheadTrackB20(Notification notification)
	{
		distanceC = RuntimeServices.UnboxSingle(notification.data);
		if(distanceC == 0)
			{
				if(guiTexture.color.a > 0f)
				{
					goback = true;
					goback1 = false;
				}
			}
		else
		{

			if(distanceC > 0)
			{ 
				goback = false;
				if(!(guiTexture.enabled))
				{
					guiTexture.enabled=true;
					float val = 0f;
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
				}
			}	
		}	
	}
	
	
	
	
	public virtual void CountT(Notification notification)
	{
		countTrack = RuntimeServices.UnboxInt32(notification.data);
	}       

	/// <summary>
	/// Same slide as the track 2 button: 250 px per second toward distanceC, snapping on arrival
	/// and then re-enabling touches.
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
    /// Anchors x from the right edge. For a 1000 px wide screen: 1000 - 136.72 - 200 + 20.14 =
    /// 683.42; y, width and height match the track 2 button.
    /// </summary>
    public virtual void TexturePosition()
    {
        float x = ((Screen.width) - (((Screen.width) / 100f) * 13.671875f) - ((Screen.width) / 100f * 20)) +
                    (((Screen.width) / 100f) * 16.113281f / 8);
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
    
	/// <summary>
	/// Sets start again only if the button has not faded out.
	/// </summary>
	public virtual void WorkingT()
	{
		if(working)
		{
			start = true;
		}
	}
	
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
	/// A level of 19 or more unlocks the button and redraws it; for example, 18 keeps it locked
	/// with texture7. Nothing is written to prefs.
	/// </summary>
	public virtual void LockedA(Notification notification)
	{
		levels = RuntimeServices.UnboxInt32(notification.data);
		if(levels >= 19)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			guiTexture.texture = texture7;
			locked = true; 
		}
	}

	/// <summary>
	/// Same check as Locked; PlayerPrefs.GetInt returns 0 for a missing key, so the button stays
	/// locked.
	/// </summary>
	public virtual void LockedB()
	{
			
		if(PlayerPrefs.GetInt("Track19") == 1)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			guiTexture.texture = texture7;
			locked = true; 
		}
	}		

	public virtual void Locked()
	{
		if(PlayerPrefs.GetInt("Track19") == 1)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			guiTexture.texture = texture7;
			locked = true;
		}
	}	

	
	
	
	/// <summary>
	/// Only a stored value of exactly 1 for track 20 counts as bought.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if(PlayerPrefs.HasKey("Track20"))
		{
			if(PlayerPrefs.GetInt("Track20") == 1)
			{
				check3 = true;
			}
			else if(PlayerPrefs.GetInt("Track20") != 1)
			{
				check3 = false;
			}
		}
		else if(!(PlayerPrefs.HasKey("Track20")))
		{
			check3 = false;
		}
	}
	

	/// <summary>
	/// Stores the selection, but redraws only when unlocked so the lock texture is not replaced.
	/// </summary>
	public virtual void GUI2SetTrack(Notification notification)
	{
		tracktoysee = RuntimeServices.UnboxInt32(notification.data);
		if(!locked)
		{
			GUI2SetUp();
		}
		
	}
	
	/// <summary>
	/// The selected track shows texturechange3; otherwise the bought state from prefs chooses
	/// texture1 or texture2.
	/// </summary>
	public virtual void GUI2SetUp()
	{ 
		if(tracktoysee == 20)
		{ 
			guiTexture.texture = texturechange3;			
		}
		else 
		{
			GUI2SetCheckBought();
			if(check3)
			{
				guiTexture.texture = texture1;
			}
			else if(!check3)
			{
				guiTexture.texture = texture2;
			}
		}
		
	}
	/// <summary>
	/// Pressed variants, using check3 as last set.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if(tracktoysee == 20)
		{ 
			guiTexture.texture = texturechange1;
		}
		else if(check3)
		{
			guiTexture.texture = texturechange;
		}
		else if(!check3)
		{
			guiTexture.texture = texturechange2;
		}
	}
	
	/// <summary>
	/// The data 20 sets check3 in memory only; the next GUI2SetUp overwrites it from prefs.
	/// </summary>
	public virtual void BoughtTrack(Notification notification)
	{
		bought = RuntimeServices.UnboxInt32(notification.data);
		if(bought == 20)
		{
			check3 = true;
		}
	}  
    public virtual void Main()
    {
    }
}
