/// <summary>
/// Shows the button for track 18 in a sliding row of track buttons and reports taps on it. A
/// positive target x from a move notification enables the texture and fades its alpha up to 0.5.
/// Update then hands off to Movement, which slides the inset toward the target at 250 pixels per
/// second, in a direction set by the latest count notification. A zero target fades the button out
/// and disables it. Lock state comes from a saved flag or an unlock-count notification, and the
/// texture is picked from the selected, bought and not-bought up/down pairs.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
public class UseThisOneTrack18 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Counts touches that ended on the button while taps were accepted.
	/// </summary>
	private int pressCount;
	public UnityEngine.Texture2D boughtUp;
	public UnityEngine.Texture2D boughtDown;
	public UnityEngine.Texture2D notBoughtUp;
	public UnityEngine.Texture2D notBoughtDown;
	public UnityEngine.Texture2D selectedUp;
	public UnityEngine.Texture2D selectedDown;
	public UnityEngine.Texture2D lockedTexture;
	public UnityEngine.AudioClip clickSound;
	/// <summary>
	/// Set to 0.5 * 8 = 4 in the constructor and copied to the click source in Start.
	/// </summary>
	private float clickVolume;
	private UnityEngine.AudioSource clickSource;
	/// <summary>
	/// Target x from the last move notification; 0 means hide.
	/// </summary>
	private float targetX;
	private bool fadingOut;
	private bool fadingIn;
	private bool moving;
	/// <summary>
	/// Tracks the inset x after each slide step, so Movement compares this value against targetX.
	/// </summary>
	private float currentX;
	private int trackCount;
	/// <summary>
	/// Count at the end of the last finished slide. It starts at 1, so a first count of 2 slides
	/// left and a count of 0 slides right.
	/// </summary>
	private int lastTrackCount;
	/// <summary>
	/// Gates taps. It is cleared on every slide step and at the end of a fade-out.
	/// </summary>
	private bool active;
	private bool locked;
	/// <summary>
	/// True while a move notification has shown the button, so WorkingT may restore active.
	/// </summary>
	private bool working;
	private int selectedTrack;
	private int boughtTrack;
	private bool bought;
	private int unlockedTracks;

	public UseThisOneTrack18()
	{
		clickVolume = 0.5f * 8f;
	}

	public virtual void Start()
	{
		((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled = false;
		// The texture stays hidden until a positive move target enables it.
		NotificationCenter.DefaultCenter().AddObserver((object)this, "MoveBackTrackB18");
		NotificationCenter.DefaultCenter().AddObserver((object)this, "MoveAheadTrackB18");
		NotificationCenter.DefaultCenter().AddObserver((object)this, "CountT");
		// Layout runs before currentX is read, so the slide starts from the computed inset.
		TexturePosition();
		lastTrackCount = 1;
		targetX = 0;
		currentX = ((UnityEngine.Component)this).guiTexture.pixelInset.x;
		active = false;
		// Starts locked so no tap is handled before Locked() decides at the end of Start.
		locked = true;
		working = false;
		NotificationCenter.DefaultCenter().AddObserver((object)this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver((object)this, "GUI2SetTrack");
		selectedTrack = 0;
		// A dedicated AudioSource is added at runtime for the click; it neither loops nor plays on
		// awake.
		clickSource = (UnityEngine.AudioSource)(object)((UnityEngine.Component)this).gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		clickSource.loop = false;
		clickSource.playOnAwake = false;
		clickSource.clip = clickSound;
		clickSource.volume = clickVolume;
		// The saved selection must be known before Locked(), because an unlock calls GUI2SetUp,
		// which compares selectedTrack with 18.
		GUI2SetCheck();
		NotificationCenter.DefaultCenter().AddObserver((object)this, "LockedA");
		NotificationCenter.DefaultCenter().AddObserver((object)this, "LockedB");
		Locked();
	}

	public virtual void Update()
	{
		int i;

		// Every phase test also needs a hit on this texture, active set and locked clear.
		for (i = 0; i < UnityEngine.Input.touchCount; i++)
		{
			UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
			if (touch.phase == UnityEngine.TouchPhase.Began && ((UnityEngine.GUIElement)((UnityEngine.Component)this).guiTexture).HitTest((UnityEngine.Vector3)touch.position) && active && !locked)
			{
				GUI2SetUp();
			}
			// A held finger shows the pressed texture, and Began shows the up texture again.
			if (touch.phase == UnityEngine.TouchPhase.Stationary && ((UnityEngine.GUIElement)((UnityEngine.Component)this).guiTexture).HitTest((UnityEngine.Vector3)touch.position) && active && !locked)
			{
				GUI2SetDown();
			}
			if (touch.phase == UnityEngine.TouchPhase.Ended && ((UnityEngine.GUIElement)((UnityEngine.Component)this).guiTexture).HitTest((UnityEngine.Vector3)touch.position) && active && !locked)
			{
				pressCount++;
				clickSource.Play();
				// The payload 18 tells listeners which button was tapped.
				NotificationCenter.DefaultCenter().PostNotification((object)this, "ButtonPressedTrack", (object)18);
				GUI2SetUp();
			}
		}
		// Alpha drops 0.5 per second, so fading from 0.5 takes about one second. At 0 or below,
		// alpha is pinned to 0, the texture is disabled, and active and working are both cleared
		// so WorkingT cannot revive taps.
		if (fadingOut)
		{
			if (!(((UnityEngine.Component)this).guiTexture.color.a <= 0.0f))
			{
				float alpha = ((UnityEngine.Component)this).guiTexture.color.a - UnityEngine.Time.deltaTime * 0.5f;
				UnityEngine.Color color = ((UnityEngine.Component)this).guiTexture.color;
				color.a = alpha;
				((UnityEngine.Component)this).guiTexture.color = color;
			}
			else if (!(((UnityEngine.Component)this).guiTexture.color.a > 0.0f))
			{
				fadingOut = false;
				int alpha = 0;
				UnityEngine.Color color = ((UnityEngine.Component)this).guiTexture.color;
				color.a = alpha;
				((UnityEngine.Component)this).guiTexture.color = color;
				((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled = false;
				active = false;
				working = false;
			}
		}
		// Alpha rises 0.5 per second to a ceiling of 0.5, and only then does sliding begin, so the
		// button never moves while it is still fading in.
		if (fadingIn)
		{
			if (!(((UnityEngine.Component)this).guiTexture.color.a >= 0.5f))
			{
				float alpha = ((UnityEngine.Component)this).guiTexture.color.a + UnityEngine.Time.deltaTime * 0.5f;
				UnityEngine.Color color = ((UnityEngine.Component)this).guiTexture.color;
				color.a = alpha;
				((UnityEngine.Component)this).guiTexture.color = color;
			}
			else if (!(((UnityEngine.Component)this).guiTexture.color.a < 0.5f))
			{
				float alpha = 0.5f;
				UnityEngine.Color color = ((UnityEngine.Component)this).guiTexture.color;
				color.a = alpha;
				((UnityEngine.Component)this).guiTexture.color = color;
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
	/// The data is unboxed as a float target. With 0, a fade-out starts only if some alpha remains.
	/// A positive target either enables a hidden button at alpha 0 and fades it in, or resumes the
	/// fade-in of a visible one and cancels any fade-out. A negative target is stored but changes
	/// nothing else until a later fade-in.
	/// </summary>
	public virtual void MoveBackTrackB18(Notification notification)
	{
		bool isOn = true;
		targetX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(notification.data);
		if (targetX == 0)
		{
			if (!(((UnityEngine.Component)this).guiTexture.color.a <= 0.0f))
			{
				fadingOut = true;
				fadingIn = false;
			}
		}
		else if (!(targetX <= 0))
		{
			if (!((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled)
			{
				((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled = true;
				float alpha = 0;
				UnityEngine.Color color = ((UnityEngine.Component)this).guiTexture.color;
				color.a = alpha;
				((UnityEngine.Component)this).guiTexture.color = color;
				fadingIn = true;
				active = true;
				working = true;
			}
			else if (((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled == isOn)
			{
				fadingIn = true;
				fadingOut = false;
			}
		}
	}

	/// <summary>
	/// Makes the same state changes as MoveBackTrackB18; direction is decided later in Movement
	/// from the counts, not here.
	/// </summary>
	public virtual void MoveAheadTrackB18(Notification notification)
	{
		bool isOn = true;
		targetX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(notification.data);
		if (targetX == 0)
		{
			if (!(((UnityEngine.Component)this).guiTexture.color.a <= 0.0f))
			{
				fadingOut = true;
				fadingIn = false;
			}
		}
		else if (!(targetX <= 0))
		{
			if (!((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled)
			{
				((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled = true;
				float alpha = 0;
				UnityEngine.Color color = ((UnityEngine.Component)this).guiTexture.color;
				color.a = alpha;
				((UnityEngine.Component)this).guiTexture.color = color;
				fadingIn = true;
				active = true;
				working = true;
			}
			else if (((UnityEngine.Behaviour)((UnityEngine.Component)this).guiTexture).enabled == isOn)
			{
				fadingIn = true;
				fadingOut = false;
			}
		}
	}

	public virtual void CountT(Notification notification)
	{
		trackCount = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
	}

	/// <summary>
	/// Direction comes only from comparing trackCount with lastTrackCount. Example: counts 1 to 2,
	/// currentX 700, targetX 500: x falls by deltaTime*250 each frame, so after about 0.8 s it
	/// passes 500, is snapped to 500, lastTrackCount becomes 2 and active returns.
	/// </summary>
	public virtual void Movement()
	{
		if (trackCount > lastTrackCount)
		{
			if (!(currentX <= targetX))
			{
				float x = ((UnityEngine.Component)this).guiTexture.pixelInset.x - UnityEngine.Time.deltaTime * 250;
				UnityEngine.Rect inset = ((UnityEngine.Component)this).guiTexture.pixelInset;
				inset.x = x;
				((UnityEngine.Component)this).guiTexture.pixelInset = inset;
				currentX = ((UnityEngine.Component)this).guiTexture.pixelInset.x;
				// Taps stay blocked on every frame of the slide.
				active = false;
			}
			else if (!(currentX > targetX))
			{
				float x = targetX;
				UnityEngine.Rect inset = ((UnityEngine.Component)this).guiTexture.pixelInset;
				inset.x = x;
				((UnityEngine.Component)this).guiTexture.pixelInset = inset;
				moving = false;
				currentX = targetX;
				lastTrackCount = trackCount;
				active = true;
			}
		}
		else if (trackCount < lastTrackCount)
		{
			// Mirror case, which moves right until currentX reaches or passes targetX.
			if (!(currentX >= targetX))
			{
				float x = ((UnityEngine.Component)this).guiTexture.pixelInset.x + UnityEngine.Time.deltaTime * 250;
				UnityEngine.Rect inset = ((UnityEngine.Component)this).guiTexture.pixelInset;
				inset.x = x;
				((UnityEngine.Component)this).guiTexture.pixelInset = inset;
				currentX = ((UnityEngine.Component)this).guiTexture.pixelInset.x;
				active = false;
			}
			else if (!(currentX < targetX))
			{
				float x = targetX;
				UnityEngine.Rect inset = ((UnityEngine.Component)this).guiTexture.pixelInset;
				inset.x = x;
				((UnityEngine.Component)this).guiTexture.pixelInset = inset;
				moving = false;
				currentX = targetX;
				lastTrackCount = trackCount;
				active = true;
			}
		}
		else if (trackCount == lastTrackCount)
		{
			// Equal counts end the slide at once, with no change to position or to active.
			moving = false;
		}
	}

	/// <summary>
	/// Example at 1024x768: x = 1024 − (140 + 204.8) + 165/8 ≈ 699.8, y = 108, width ≈ 165, height
	/// ≈ 51.75.
	/// </summary>
	public virtual void TexturePosition()
	{
		float x = UnityEngine.Screen.width - (UnityEngine.Screen.width / 100f * 13.671875f + UnityEngine.Screen.width / 100f * 20f) + UnityEngine.Screen.width / 100f * 16.113281f / 8f;
		UnityEngine.Rect insetX = ((UnityEngine.Component)this).guiTexture.pixelInset;
		insetX.x = x;
		((UnityEngine.Component)this).guiTexture.pixelInset = insetX;
		float y = UnityEngine.Screen.height / 100f * 14.0625f;
		UnityEngine.Rect insetY = ((UnityEngine.Component)this).guiTexture.pixelInset;
		insetY.y = y;
		((UnityEngine.Component)this).guiTexture.pixelInset = insetY;
		float width = UnityEngine.Screen.width / 100f * 16.113281f;
		UnityEngine.Rect insetWidth = ((UnityEngine.Component)this).guiTexture.pixelInset;
		insetWidth.width = width;
		((UnityEngine.Component)this).guiTexture.pixelInset = insetWidth;
		float height = UnityEngine.Screen.height / 100f * 6.7382812f;
		UnityEngine.Rect insetHeight = ((UnityEngine.Component)this).guiTexture.pixelInset;
		insetHeight.height = height;
		((UnityEngine.Component)this).guiTexture.pixelInset = insetHeight;
	}

	/// <summary>
	/// Restores taps only while the button is shown, so a hidden button stays inert.
	/// </summary>
	public virtual void WorkingT()
	{
		if (working)
		{
			active = true;
		}
	}

	/// <summary>
	/// With no saved "TrackSelected" key, selection falls back to 0, which matches no track.
	/// </summary>
	public virtual void GUI2SetCheck()
	{
		if (UnityEngine.PlayerPrefs.HasKey("TrackSelected"))
		{
			selectedTrack = UnityEngine.PlayerPrefs.GetInt("TrackSelected");
		}
		else if (!UnityEngine.PlayerPrefs.HasKey("TrackSelected"))
		{
			selectedTrack = 0;
		}
	}

	/// <summary>
	/// A count of 17 or more unlocks the button and redraws it. Any lower count relocks it with the
	/// locked texture, even if it was unlocked earlier.
	/// </summary>
	public virtual void LockedA(Notification notification)
	{
		unlockedTracks = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
		if (unlockedTracks >= 17)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)lockedTexture;
			locked = true;
		}
	}

	/// <summary>
	/// Reads the same "Track17" flag as Locked. GetInt yields 0 for a missing key, which keeps the
	/// button locked.
	/// </summary>
	public virtual void LockedB()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Track17") == 1)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)lockedTexture;
			locked = true;
		}
	}

	public virtual void Locked()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Track17") == 1)
		{
			locked = false;
			GUI2SetUp();
		}
		else
		{
			((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)lockedTexture;
			locked = true;
		}
	}

	/// <summary>
	/// Only a stored value of exactly 1 counts as bought, and a missing key counts as not bought.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if (UnityEngine.PlayerPrefs.HasKey("Track18"))
		{
			if (UnityEngine.PlayerPrefs.GetInt("Track18") == 1)
			{
				bought = true;
			}
			else if (UnityEngine.PlayerPrefs.GetInt("Track18") != 1)
			{
				bought = false;
			}
		}
		else if (!UnityEngine.PlayerPrefs.HasKey("Track18"))
		{
			bought = false;
		}
	}

	/// <summary>
	/// While locked, the new selection is only stored and the locked texture stays.
	/// </summary>
	public virtual void GUI2SetTrack(Notification notification)
	{
		selectedTrack = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
		if (!locked)
		{
			GUI2SetUp();
		}
	}

	/// <summary>
	/// Selection outranks ownership, and ownership is reread from preferences on each call.
	/// </summary>
	public virtual void GUI2SetUp()
	{
		if (selectedTrack == 1 * 18)
		{
			((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)selectedUp;
		}
		else
		{
			GUI2SetCheckBought();
			if (bought)
			{
				((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)boughtUp;
			}
			else if (!bought)
			{
				((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)notBoughtUp;
			}
		}
	}

	/// <summary>
	/// Uses the cached bought flag without rereading preferences.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if (selectedTrack == 1 * 18)
		{
			((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)selectedDown;
		}
		else if (bought)
		{
			((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)boughtDown;
		}
		else if (!bought)
		{
			((UnityEngine.Component)this).guiTexture.texture = (UnityEngine.Texture)notBoughtDown;
		}
	}

	/// <summary>
	/// Only a payload of 18 changes bought, and only to true.
	/// </summary>
	public virtual void BoughtTrack(Notification notification)
	{
		boughtTrack = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(notification.data);
		if (boughtTrack == 1 * 18)
		{
			bought = true;
		}
	}
}
