/*
 * Runs one touch button that appears, slides and disappears on notifications. MoveBackTrackB9 and
 * MoveAheadTrackB9 carry a target x: zero fades a visible button out, and a positive value fades
 * it in to half alpha, after which Update calls Movement each frame to slide the inset there. The
 * direction comes from comparing the latest CountT value with the count the button last settled
 * at. Textures depend on the saved selection, the Track9 pref and a lock state. A tap that ends on
 * the unlocked, settled button plays a blip and posts ButtonPressedTrack with 9.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class UseThisOneTrack9 : MonoBehaviour
{
	private int buttonPressed;
	public Texture2D greenyOn;
	public Texture2D greyOn;
	public Texture2D greyOff;
	public Texture2D greenyOff;
	public Texture2D greyOn2;
	public Texture2D greenyOn2;
	public Texture2D lockedOn;
	public AudioClip buttonBlip;
	private float volumeControlRange;
	private AudioSource buttonPlay;
	/// <summary>
	/// Target x from the last MoveBack or MoveAhead payload; Movement slides Xpos toward it.
	/// </summary>
	private float movePosition;
	private bool Hidden;
	private bool showing;
	/// <summary>
	/// While true, Update calls Movement. It is set when the fade-in reaches 0.5 and cleared when
	/// the slide settles or the counts match.
	/// </summary>
	private bool start;
	private float Xpos;
	private int priceP;
	/// <summary>
	/// Count the button last settled at, starting at 1; compared with priceP to pick the slide
	/// direction.
	/// </summary>
	private int holderNum;
	/// <summary>
	/// Accepts taps when true. It is set on appearing and after each settled slide, and cleared
	/// while sliding and after fading out.
	/// </summary>
	private bool working;
	/// <summary>
	/// Lock state: true shows lockedOn, rejects taps and blocks texture refreshes from
	/// GUI2SetTrack.
	/// </summary>
	private bool tip;
	/// <summary>
	/// True while shown; it lets a locked button answer taps with LockedGUIV and lets WorkingT
	/// restore input.
	/// </summary>
	private bool ButtonsDenial;
	private int selectedPic;
	private int boughtPic;
	private bool boughtShow;
	private int LockedSameOne;

	public UseThisOneTrack9()
	{
		volumeControlRange = 4f;
	}

	public virtual void  Start()
	{
		GetComponent<GUITexture>().enabled = false;
		
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB9");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB9");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		
		TexturePosition();
		
		holderNum = 1;
		
		movePosition = 0;
		
		// Read after TexturePosition so that the tracked x matches the computed inset.
		Xpos = GetComponent<GUITexture>().pixelInset.x;
		
		working = false;
		
		tip = true;
		
		ButtonsDenial = false;
		
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		
		selectedPic = 0;
		
		buttonPlay = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		
		buttonPlay.loop = false;
		
		buttonPlay.playOnAwake = false;
		
		buttonPlay.clip = buttonBlip;
		
		buttonPlay.volume = volumeControlRange;
		
		GUI2SetCheck();
		
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
		
		// Runs after GUI2SetCheck so that an unlocked button's GUI2SetUp uses the saved selection.
		Locked();
	}

	public virtual void  Update()
	{
		// Began shows the up texture, Stationary the pressed one, and Ended fires the press. Each
		// also needs HitTest to place the touch on the texture.
		foreach (Touch touch in Input.touches)
		{
			if ((touch.phase == TouchPhase.Began) && (GetComponent<GUITexture>().HitTest(touch.position)))
			{
				if ((working == true) && (tip == false))
				{
					GUI2SetUp();
				}
				
				else
				{
					// Locked and shown: the touch posts LockedGUIV and plays the blip instead of
					// acting.
					if (tip == true)
					{
						if (ButtonsDenial == true)
						{
							NotificationCenter.DefaultCenter().PostNotification(this, "LockedGUIV");
							
							buttonPlay.Play();
						}
					}
				}
			}
			
			// Stationary repeats every frame the finger rests on the button, so these calls repeat
			// too.
			if ((touch.phase == TouchPhase.Stationary) && (GetComponent<GUITexture>().HitTest(touch.position)))
			{
				if ((working == true) && (tip == false))
				{
					GUI2SetDown();
				}
				
				else
				{
					if ((tip == true) && (ButtonsDenial == true))
					{
						NotificationCenter.DefaultCenter().PostNotification(this, "LockedGUIV");
					}
				}
			}
			
			if ((touch.phase == TouchPhase.Ended) && (GetComponent<GUITexture>().HitTest(touch.position)))
			{
				if ((working == true) && (tip == false))
				{
					buttonPressed++;
					
					buttonPlay.Play();
					
					NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 9);
					
					GUI2SetUp();
				}
			}
		}
		
		// Fade-out lowers alpha by 0.5 per second, so from 0.5 it takes about one second. Alpha is
		// then clamped to 0, the texture disabled and input turned off.
		if (Hidden == true)
		{
			if (GetComponent<GUITexture>().color.a > 0)
			{
				float FadeOut = GetComponent<GUITexture>().color.a - (Time.deltaTime * 0.5f);
				
				Color Fading = GetComponent<GUITexture>().color;
				
				Fading.a = FadeOut;
				
				GetComponent<GUITexture>().color = Fading;
			}
			
			else if (GetComponent<GUITexture>().color.a <= 0)
				{
					Hidden = false;
					
					int OffsetSet = 0;
					
					Color Holder = GetComponent<GUITexture>().color;
					
					Holder.a = OffsetSet;
					
					GetComponent<GUITexture>().color = Holder;
					
					GetComponent<GUITexture>().enabled = false;
					
					working = false;
					
					ButtonsDenial = false;
				}
		}
		
		else if (showing == true)
			{
				// Fade-in raises alpha by 0.5 per second up to a cap of 0.5, taking about one
				// second from 0. Reaching the cap starts the slide.
				if (GetComponent<GUITexture>().color.a < 0.5f)
				{
					float FadeIn = GetComponent<GUITexture>().color.a + (Time.deltaTime * 0.5f);
					
					Color Appear = GetComponent<GUITexture>().color;
					
					Appear.a = FadeIn;
					
					GetComponent<GUITexture>().color = Appear;
				}
				
				else if (GetComponent<GUITexture>().color.a >= 0.5f)
					{
						float OffsetAppear = 0.5f;
						
						Color Spear = GetComponent<GUITexture>().color;
						
						Spear.a = OffsetAppear;
						
						GetComponent<GUITexture>().color = Spear;
						
						start = true;
						
						showing = false;
					}
			}
		
		if (start == true)
		{
			Movement();
		}
	}

	public virtual void  MoveBackTrackB9(Notification note)
	{
        bool leatherTrousers = true;		
        movePosition = RuntimeServices.UnboxSingle(note.data);
		
		if (movePosition == 0)
		{
			if (GetComponent<GUITexture>().color.a > 0)
			{
				Hidden = true;
			}
		}
		
		else if (movePosition > 0)
			{
				// Disabled button: it is enabled at alpha 0, input is allowed at once, and the
				// fade-in starts.
				if (GetComponent<GUITexture>().enabled == false)
				{
					GetComponent<GUITexture>().enabled = true;
					
					int OffsetAppear = 0;
					
					Color AppearSpear = GetComponent<GUITexture>().color;
					
					AppearSpear.a = OffsetAppear;
					
					GetComponent<GUITexture>().color = AppearSpear;
					
					showing = true;
					
					working = true;
					
					ButtonsDenial = true;
					
				}
				
				else if (GetComponent<GUITexture>().enabled == leatherTrousers)
					{
						// Already enabled: this cancels a fade-out, and at alpha 0.5 Update
						// restarts the slide to the new target on the next frame.
						showing = true;
						Hidden = false;
					}
			}
	}

	/// <summary>
	/// Handles its payload exactly as MoveBackTrackB9 does. The direction of travel comes from the
	/// counts in Movement, not from which notification arrived.
	/// </summary>
	public virtual void  MoveAheadTrackB9(Notification note)
	{
        bool bigName = true;		
        movePosition = RuntimeServices.UnboxSingle(note.data);
		
		if (movePosition == 0)
		{
			if (GetComponent<GUITexture>().color.a > 0)
			{
				Hidden = true;
			}
		}
		
		else if (movePosition > 0)
			{
				if (GetComponent<GUITexture>().enabled == false)
				{
					GetComponent<GUITexture>().enabled = true;
					
					int OffsetAppear = 0;
					
					Color AppearSpear = GetComponent<GUITexture>().color;
					
					AppearSpear.a = OffsetAppear;
					
					GetComponent<GUITexture>().color = AppearSpear;
					
					showing = true;
					
					working = true;
					
					ButtonsDenial = true;
				}
				
				else if (GetComponent<GUITexture>().enabled == bigName)
					{
						showing = true;
						Hidden = false;
					}
			}
	}

	public virtual void  CountT(Notification note)
	{
		priceP = RuntimeServices.UnboxInt32(note.data);
	}

	/// <summary>
	/// Example: with Xpos 600, target 400, priceP 2 and holderNum 1, the inset moves left at 250 px
	/// per second for about 0.8 s, then snaps to 400, and holderNum becomes 2.
	/// </summary>
	public virtual void  Movement()
	{
		if ((priceP > holderNum))
		{
			if (Xpos > movePosition)
			{
				float TmpX = GetComponent<GUITexture>().pixelInset.x - Time.deltaTime * 250;
				
				Rect PixelSetback = GetComponent<GUITexture>().pixelInset;
				
				PixelSetback.x = TmpX;
				
				GetComponent<GUITexture>().pixelInset = PixelSetback;
				
				Xpos = GetComponent<GUITexture>().pixelInset.x;
				
				working = false;
			}
			
			else if (Xpos <= movePosition)
				{
					// Snapping removes the last step's overshoot. If x is already at or past the
					// target, it snaps at once.
					float FinalX = movePosition;
					
					Rect PixelMove2Back = GetComponent<GUITexture>().pixelInset;
					
					PixelMove2Back.x = FinalX;
					
					GetComponent<GUITexture>().pixelInset = PixelMove2Back;
					
					start = false;
					
					Xpos = movePosition;
					
					holderNum = priceP;
					
					working = true;
				}
		}
		
		else if (priceP < holderNum)
			{
				if (Xpos < movePosition)
				{
					float TmpXAhead = GetComponent<GUITexture>().pixelInset.x + Time.deltaTime * 250;
					
					Rect PixelMoveAhead = GetComponent<GUITexture>().pixelInset;
					
					PixelMoveAhead.x = TmpXAhead;
					
					GetComponent<GUITexture>().pixelInset = PixelMoveAhead;
					
					Xpos = GetComponent<GUITexture>().pixelInset.x;
					
					working = false;
				}
				
				else if (Xpos >= movePosition)
					{
						float FinalXAhead = movePosition;
						
						Rect PixelMove2Ahead = GetComponent<GUITexture>().pixelInset;
						
						PixelMove2Ahead.x = FinalXAhead;
						
						GetComponent<GUITexture>().pixelInset = PixelMove2Ahead;
						
						start = false;
						
						Xpos = movePosition;
						
						holderNum = priceP;
						
						working = true;
					}
			}
		
		else if (priceP == holderNum)
			{
				start = false;
			}
	}

	public virtual void  TexturePosition()
	{
		// Reads as W minus 33.67% of W plus one eighth of 16.11% of W. On 1024×768 the inset comes
		// out as x about 699.8, y 108, width 165 and height about 51.75.
		float textPos1 = Screen.width - ((((Screen.width / 100f) * 13.671875f) + ((Screen.width / 100f) * 20))) + ((Screen.width / 100f) * 16.113281f) / 8;
		
		// Rect is a struct, so each field is edited on a copy that is then written back.
		Rect position = GetComponent<GUITexture>().pixelInset;
		
		position.x = textPos1;
		
		GetComponent<GUITexture>().pixelInset = position;
		
		float textPos2 = Screen.height / 100f * 14.0625f;
		
		Rect position2 = GetComponent<GUITexture>().pixelInset;
		
		position2.y = textPos2;
		
		GetComponent<GUITexture>().pixelInset = position2;
		
		float textPos3 = Screen.width / 100f * 16.113281f;
		
		Rect position3 = GetComponent<GUITexture>().pixelInset;
		
		position3.width = textPos3;
		
		GetComponent<GUITexture>().pixelInset = position3;
		
		float textPos4 = Screen.height / 100f * 6.7382812f;
		
		Rect position4 = GetComponent<GUITexture>().pixelInset;
		
		position4.height = textPos4;
		
		GetComponent<GUITexture>().pixelInset = position4;
	}

	public virtual void  WorkingT()
	{
		// Only while shown, so a faded-out button stays inert.
		if (ButtonsDenial == true)
		{
			working = true;
		}
	}

	public virtual void  GUI2SetCheck()
	{
		if (PlayerPrefs.HasKey("TrackSelected"))
		{
			selectedPic = PlayerPrefs.GetInt("TrackSelected");
		}
		
		else if (!PlayerPrefs.HasKey("TrackSelected"))
			{
				selectedPic = 0;
			}
	}

	public virtual void  LockedA(Notification note)
	{
		// The payload is a boxed int. A value of 8 or more unlocks the button and applies the up
		// texture; 7 or less locks it.
		LockedSameOne = RuntimeServices.UnboxInt32(note.data);
		
		if (LockedSameOne >= 8)
		{
			tip = false;
			
			GUI2SetUp();
		}
		
		else
		{
			GetComponent<GUITexture>().texture = lockedOn;
			
			tip = true;
		}
	}

	public virtual void  LockedB()
	{
		// GetInt yields 0 for a missing key, so unless Track8 is set to 1 the button stays locked.
		if (PlayerPrefs.GetInt("Track8") == 1)
		{
			tip = false;
			
			GUI2SetUp();
		}
		
		else
		{
			GetComponent<GUITexture>().texture = lockedOn;
			
			tip = true;
		}
	}

	public virtual void  Locked()
	{
		if (PlayerPrefs.GetInt("Track8") == 1)
		{
			tip = false;
			
			GUI2SetUp();
		}
		
		else
		{
			GetComponent<GUITexture>().texture = lockedOn;
			
			tip = true;
		}
	}

	public virtual void  GUI2SetCheckBought()
	{
		if (PlayerPrefs.HasKey("Track9"))
		{
			if (PlayerPrefs.GetInt("Track9") == 1)
			{
				boughtShow = true;
			}
			
			else if (PlayerPrefs.GetInt("Track9") != 1)
				{
					boughtShow = false;
				}
		}
		
		else if (!PlayerPrefs.HasKey("Track9"))
			{
				boughtShow = false;
			}
	}

	public virtual void  GUI2SetTrack(Notification note)
	{
		selectedPic = RuntimeServices.UnboxInt32(note.data);
		// Skipped while locked so that the lockedOn texture is not replaced.
		if (tip == false)
		{
			
			GUI2SetUp();
		}
	}

	public virtual void  GUI2SetUp()
	{
		if (selectedPic == 9)
		{
			GetComponent<GUITexture>().texture = greyOn2;
		}
		
		else
		{
			GUI2SetCheckBought();
			
			if (boughtShow == true)
			{
				GetComponent<GUITexture>().texture = greenyOn;
			}
			
			else if (boughtShow == false)
				{
					GetComponent<GUITexture>().texture = greyOff;
				}
		}
	}

	public virtual void  GUI2SetDown()
	{
		if (selectedPic == 9)
		{
			GetComponent<GUITexture>().texture = greenyOn2;
		}
		
		else
		{
			// Uses boughtShow as last set by GUI2SetUp or BoughtTrack, without rereading prefs.
			if (boughtShow == true)
			{
				GetComponent<GUITexture>().texture = greyOn;
			}
			
			else if (boughtShow == false)
				{
					GetComponent<GUITexture>().texture = greenyOff;
				}
		}
	}

	public virtual void  BoughtTrack(Notification note)
	{
		boughtPic = RuntimeServices.UnboxInt32(note.data);
		
		// Sets boughtShow only for payload 9 and never clears it; the next GUI2SetUp rereads prefs
		// and may replace it.
		if (boughtPic == 9)
		{
			boughtShow = true;
		}
	}

	public virtual void  Main()
	{
	}
}
