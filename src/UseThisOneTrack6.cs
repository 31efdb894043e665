/*
 * A GUITexture button for track 6 that follows the same notification-driven cycle. A positive X
 * from MoveBack or MoveAhead fades it in to half alpha. Once the fade finishes, Update runs
 * Movement, which slides it toward that X in the direction set by the CountT index. A zero X fades
 * it out and disables it. The lock state follows the Track5 key or a LockedA count of at least 5.
 * A completed tap on an unlocked, interactive button posts ButtonPressedTrack with 6.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack6 : MonoBehaviour
{
	private int pressCount;

	/// <summary>
	/// GUI2SetUp chooses among the released textures, GUI2SetDown among the held ones, and the lock
	/// checks set lockedTexture.
	/// </summary>
	public Texture2D boughtTexture;

	public Texture2D boughtPressedTexture;

	public Texture2D notBoughtTexture;

	public Texture2D notBoughtPressedTexture;

	public Texture2D selectedTexture;

	public Texture2D selectedPressedTexture;

	public Texture2D lockedTexture;

	public AudioClip clickSound;

	private float volume;

	private AudioSource audioSource;

	/// <summary>
	/// Set from notification data: 0 hides the button, a positive value shows it, and a negative
	/// value only updates this field.
	/// </summary>
	private float targetX;

	private bool fadingOut;

	private bool fadingIn;

	private bool moving;

	private float currentX;

	/// <summary>
	/// The sign of targetIndex − currentIndex chooses the slide direction; currentIndex becomes
	/// targetIndex when the slide ends.
	/// </summary>
	private int targetIndex;

	private int currentIndex;

	/// <summary>
	/// Cleared while the inset moves and after a fade-out, so touches in those states do nothing.
	/// </summary>
	private bool interactive;

	private bool isLocked;

	/// <summary>
	/// Lets a locked button answer taps with LockedGUIV while it is shown.
	/// </summary>
	private bool visible;

	/// <summary>
	/// The value 6 makes this button use selectedTexture and selectedPressedTexture.
	/// </summary>
	private int selectedTrack;

	private int boughtTrackNumber;

	private bool isBought;

	private int unlockedCount;

	public UseThisOneTrack6()
	{
		volume = 4f;
	}

	public virtual void Start()
	{
		// Hidden at start; only a positive-X notification shows it.
		base.guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB6");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB6");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		currentIndex = 1;
		targetX = 0f;
		currentX = base.guiTexture.pixelInset.x;
		interactive = false;
		isLocked = true;
		visible = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		selectedTrack = 0;
		// The click source is added at runtime and uses whatever clickSound holds when Start runs.
		audioSource = (AudioSource)base.gameObject.AddComponent(typeof(AudioSource));
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = clickSound;
		audioSource.volume = volume;
		// Reading the saved selection first lets Locked draw the selected texture straight away
		// when track 6 is the stored selection.
		GUI2SetCheck();
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
		Locked();
	}

	public virtual void Update()
	{
		// Began redraws the released texture, Stationary the pressed one, and only an Ended touch
		// over the button fires the press.
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && base.guiTexture.HitTest(touch.position))
			{
				if (interactive && !isLocked)
				{
					GUI2SetUp();
				}
				else if (isLocked && visible)
				{
					// A locked but visible button reports the tap and clicks, without pressing.
					NotificationCenter.DefaultCenter().PostNotification(this, "LockedGUIV");
					audioSource.Play();
				}
			}
			if (touch.phase == TouchPhase.Stationary && base.guiTexture.HitTest(touch.position))
			{
				if (interactive && !isLocked)
				{
					GUI2SetDown();
				}
				else if (isLocked && visible)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "LockedGUIV");
				}
			}
			if (touch.phase == TouchPhase.Ended && base.guiTexture.HitTest(touch.position) && interactive && !isLocked)
			{
				pressCount++;
				audioSource.Play();
				// The data 6 tells observers which track button was pressed.
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 6);
				GUI2SetUp();
			}
		}
		// While fading out, any fade-in is ignored; alpha drops 0.5 per second.
		if (fadingOut)
		{
			if (base.guiTexture.color.a > 0f)
			{
				float a = base.guiTexture.color.a - Time.deltaTime * 0.5f;
				Color color = base.guiTexture.color;
				float num2 = (color.a = a);
				Color color2 = (base.guiTexture.color = color);
			}
			else if (base.guiTexture.color.a <= 0f)
			{
				// Alpha may end below zero, so it is set to 0 before the button is disabled.
				fadingOut = false;
				int num3 = 0;
				Color color3 = base.guiTexture.color;
				float num5 = (color3.a = num3);
				Color color4 = (base.guiTexture.color = color3);
				base.guiTexture.enabled = false;
				interactive = false;
				visible = false;
			}
		}
		else if (fadingIn)
		{
			// From alpha 0 the fade-in takes about one second to reach 0.5.
			if (base.guiTexture.color.a < 0.5f)
			{
				float num6 = base.guiTexture.color.a + Time.deltaTime * 0.5f;
				Color color5 = base.guiTexture.color;
				float num8 = (color5.a = num6);
				Color color6 = (base.guiTexture.color = color5);
			}
			else if (!(base.guiTexture.color.a < 0.5f))
			{
				float num9 = 0.5f;
				Color color7 = base.guiTexture.color;
				float num11 = (color7.a = num9);
				Color color8 = (base.guiTexture.color = color7);
				// The slide waits for the fade-in, so movement always happens at alpha 0.5.
				moving = true;
				fadingIn = false;
			}
		}
		if (moving)
		{
			Movement();
		}
	}

	/// <summary>
	/// Because flag is always true, the second branch runs whenever the texture is already enabled.
	/// </summary>
	public virtual void MoveBackTrackB6(Notification notification)
	{
		bool flag = true;
		targetX = RuntimeServices.UnboxSingle(notification.data);
		if (targetX == 0f)
		{
			// A hidden button with alpha 0 is not faded out again.
			if (base.guiTexture.color.a > 0f)
			{
				fadingOut = true;
			}
		}
		else if (!(targetX <= 0f))
		{
			if (!base.guiTexture.enabled)
			{
				// Enabling with alpha 0 makes the fade-in start from transparent.
				base.guiTexture.enabled = true;
				float num = 0f;
				Color color = base.guiTexture.color;
				float num2 = (color.a = num);
				Color color2 = (base.guiTexture.color = color);
				fadingIn = true;
				interactive = true;
				visible = true;
			}
			else if (base.guiTexture.enabled == flag)
			{
				// An already enabled button cancels any fade-out and fades in again, keeping its
				// interactive and visible flags.
				fadingOut = false;
				fadingIn = true;
			}
		}
	}

	/// <summary>
	/// Behaves exactly like MoveBackTrackB6 for its own notification name.
	/// </summary>
	public virtual void MoveAheadTrackB6(Notification a)
	{
		bool flag = true;
		targetX = RuntimeServices.UnboxSingle(a.data);
		if (targetX == 0f)
		{
			if (base.guiTexture.color.a > 0f)
			{
				fadingOut = true;
			}
		}
		else if (!(targetX <= 0f))
		{
			if (!base.guiTexture.enabled)
			{
				base.guiTexture.enabled = true;
				float num = 0f;
				Color color = base.guiTexture.color;
				float num2 = (color.a = num);
				Color color2 = (base.guiTexture.color = color);
				fadingIn = true;
				interactive = true;
				visible = true;
			}
			else if (base.guiTexture.enabled == flag)
			{
				fadingOut = false;
				fadingIn = true;
			}
		}
	}

	public virtual void CountT(Notification a)
	{
		targetIndex = RuntimeServices.UnboxInt32(a.data);
	}

	/// <summary>
	/// Example: targetIndex 1 &lt; currentIndex 3, currentX 200, targetX 500. X grows by 250 px per
	/// second, so the slide takes about 1.2 s; then it snaps to 500 and adopts index 1.
	/// </summary>
	public virtual void Movement()
	{
		if (targetIndex > currentIndex)
		{
			if (currentX > targetX)
			{
				float x = base.guiTexture.pixelInset.x - Time.deltaTime * 250f;
				Rect pixelInset = base.guiTexture.pixelInset;
				float num2 = (pixelInset.x = x);
				Rect pixelInset2 = (base.guiTexture.pixelInset = pixelInset);
				currentX = base.guiTexture.pixelInset.x;
				interactive = false;
			}
			else if (currentX <= targetX)
			{
				float x2 = targetX;
				Rect pixelInset3 = base.guiTexture.pixelInset;
				float num4 = (pixelInset3.x = x2);
				Rect pixelInset4 = (base.guiTexture.pixelInset = pixelInset3);
				moving = false;
				currentX = targetX;
				currentIndex = targetIndex;
				interactive = true;
			}
		}
		else if (targetIndex < currentIndex)
		{
			if (currentX < targetX)
			{
				float x3 = base.guiTexture.pixelInset.x + Time.deltaTime * 250f;
				Rect pixelInset5 = base.guiTexture.pixelInset;
				float num6 = (pixelInset5.x = x3);
				Rect pixelInset6 = (base.guiTexture.pixelInset = pixelInset5);
				currentX = base.guiTexture.pixelInset.x;
				interactive = false;
			}
			else if (currentX >= targetX)
			{
				float x4 = targetX;
				Rect pixelInset7 = base.guiTexture.pixelInset;
				float num8 = (pixelInset7.x = x4);
				Rect pixelInset8 = (base.guiTexture.pixelInset = pixelInset7);
				moving = false;
				currentX = targetX;
				currentIndex = targetIndex;
				interactive = true;
			}
		}
		else if (targetIndex == currentIndex)
		{
			// Equal indexes stop the slide at once, even if the X values differ.
			moving = false;
		}
	}

	/// <summary>
	/// Example with a 2048×1536 screen: x = 2048 − (280 + 409.6) + 330/8 ≈ 1399.65, y = 216, width
	/// ≈ 330, height ≈ 103.5.
	/// </summary>
	public virtual void TexturePosition()
	{
		float num = (float)Screen.width - ((float)Screen.width / 100f * 13.671875f + (float)Screen.width / 100f * 20f) + (float)Screen.width / 100f * 16.113281f / 8f;
		Rect pixelInset = base.guiTexture.pixelInset;
		float num2 = (pixelInset.x = num);
		Rect pixelInset2 = (base.guiTexture.pixelInset = pixelInset);
		float y = (float)Screen.height / 100f * 14.0625f;
		Rect pixelInset3 = base.guiTexture.pixelInset;
		float num4 = (pixelInset3.y = y);
		Rect pixelInset4 = (base.guiTexture.pixelInset = pixelInset3);
		float num5 = (float)Screen.width / 100f * 16.113281f;
		Rect pixelInset5 = base.guiTexture.pixelInset;
		float num7 = (pixelInset5.width = num5);
		Rect pixelInset6 = (base.guiTexture.pixelInset = pixelInset5);
		float num8 = (float)Screen.height / 100f * 6.7382812f;
		Rect pixelInset7 = base.guiTexture.pixelInset;
		float num10 = (pixelInset7.height = num8);
		Rect pixelInset8 = (base.guiTexture.pixelInset = pixelInset7);
	}

	/// <summary>
	/// Makes only a visible button respond to touches again.
	/// </summary>
	public virtual void WorkingT()
	{
		if (visible)
		{
			interactive = true;
		}
	}

	public virtual void GUI2SetCheck()
	{
		// A missing key gives 0, so this button is not shown as selected.
		if (PlayerPrefs.HasKey("TrackSelected"))
		{
			selectedTrack = PlayerPrefs.GetInt("TrackSelected");
		}
		else if (!PlayerPrefs.HasKey("TrackSelected"))
		{
			selectedTrack = 0;
		}
	}

	/// <summary>
	/// Unlocks at a count of 5 or more; a count of 4 shows lockedTexture and can re-lock an
	/// unlocked button.
	/// </summary>
	public virtual void LockedA(Notification a)
	{
		unlockedCount = RuntimeServices.UnboxInt32(a.data);
		if (unlockedCount >= 5)
		{
			isLocked = false;
			GUI2SetUp();
		}
		else
		{
			base.guiTexture.texture = lockedTexture;
			isLocked = true;
		}
	}

	/// <summary>
	/// A missing Track5 key reads as 0, so the button stays locked.
	/// </summary>
	public virtual void LockedB()
	{
		if (PlayerPrefs.GetInt("Track5") == 1)
		{
			isLocked = false;
			GUI2SetUp();
		}
		else
		{
			base.guiTexture.texture = lockedTexture;
			isLocked = true;
		}
	}

	/// <summary>
	/// Run once from Start to apply the saved lock state.
	/// </summary>
	public virtual void Locked()
	{
		if (PlayerPrefs.GetInt("Track5") == 1)
		{
			isLocked = false;
			GUI2SetUp();
		}
		else
		{
			base.guiTexture.texture = lockedTexture;
			isLocked = true;
		}
	}

	/// <summary>
	/// Only a stored value of exactly 1 for Track6 marks the track as bought.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if (PlayerPrefs.HasKey("Track6"))
		{
			if (PlayerPrefs.GetInt("Track6") == 1)
			{
				isBought = true;
			}
			else if (PlayerPrefs.GetInt("Track6") != 1)
			{
				isBought = false;
			}
		}
		else if (!PlayerPrefs.HasKey("Track6"))
		{
			isBought = false;
		}
	}

	/// <summary>
	/// The selection is always kept; only an unlocked button redraws it.
	/// </summary>
	public virtual void GUI2SetTrack(Notification a)
	{
		selectedTrack = RuntimeServices.UnboxInt32(a.data);
		if (!isLocked)
		{
			GUI2SetUp();
		}
	}

	/// <summary>
	/// When track 6 is selected the method returns early, so PlayerPrefs is not read.
	/// </summary>
	public virtual void GUI2SetUp()
	{
		if (selectedTrack == 6)
		{
			base.guiTexture.texture = selectedTexture;
			return;
		}
		// Reads the saved purchase on each redraw, so newly saved purchases appear on the next
		// redraw.
		GUI2SetCheckBought();
		if (isBought)
		{
			base.guiTexture.texture = boughtTexture;
		}
		else if (!isBought)
		{
			base.guiTexture.texture = notBoughtTexture;
		}
	}

	public virtual void GUI2SetDown()
	{
		// Uses isBought as it was last set, without reading PlayerPrefs.
		if (selectedTrack == 6)
		{
			base.guiTexture.texture = selectedPressedTexture;
		}
		else if (isBought)
		{
			base.guiTexture.texture = boughtPressedTexture;
		}
		else if (!isBought)
		{
			base.guiTexture.texture = notBoughtPressedTexture;
		}
	}

	/// <summary>
	/// Affects only track 6; GUI2SetUp's next PlayerPrefs read replaces the value it sets.
	/// </summary>
	public virtual void BoughtTrack(Notification a)
	{
		boughtTrackNumber = RuntimeServices.UnboxInt32(a.data);
		if (boughtTrackNumber == 6)
		{
			isBought = true;
		}
	}
}
