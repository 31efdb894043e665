/*
 * Drives the touch button for track 28 in the same way as the track 27 class. Move notifications
 * fade it in to half alpha and slide it to a target x, or fade it out and disable it for target 0.
 * Taps need the button at rest and unlocked, and a completed tap posts ButtonPressedTrack with 28.
 * The button unlocks when the Track27 flag is 1 or the LockedA value is at least 27, and it shows
 * bought artwork when the Track28 flag is 1. Start lays out the texture before reading the start
 * x, and it loads the saved selection before the lock check draws.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack28 : MonoBehaviour
{
	private int _touchCount;
	/// <summary>
	/// Released artwork when track 28 is not selected but its Track28 flag is 1;
	/// _giDownSelectedTrack is the pressed form.
	/// </summary>
	public Texture2D _giNonDownSelectedTrack28;
	public Texture2D _giDownSelectedTrack;
	public Texture2D _giNonDown;
	public Texture2D _giDown;
	public Texture2D _selectedNonDownTrack;
	public Texture2D _selectedDownTrack;
	/// <summary>
	/// Replaces any other artwork whenever a lock check fails.
	/// </summary>
	public Texture2D _lockedTexture;
	public AudioClip _wowFx;
	private float _wowVolume;
	private AudioSource _wowSource;
	/// <summary>
	/// Target x: 0 hides, a positive value shows and slides.
	/// </summary>
	private float _nextPixelInsetX;
	private bool _moveOut;
	/// <summary>
	/// Taps register only while this is true; slides and fade-out clear it.
	/// </summary>
	private bool _moveIn;
	private bool _move;
	private float _beatMoveFrom;
	/// <summary>
	/// CountT sets _lastWinton; _nextWinton holds the count of the last finished slide, and
	/// comparing the two picks the direction.
	/// </summary>
	private int _lastWinton;
	private int _nextWinton;
	private bool _moveTitle;
	private bool _turnOn;
	private int _trackSelected;
	private int _trackSelected2;
	/// <summary>
	/// True means locked: taps are ignored and selection changes don't redraw.
	/// </summary>
	private bool _Selected;
	private int _trackBought;
	private bool _bougth;
	public UseThisOneTrack28 ()
	{
		_wowVolume = 4.0f;
	}
	public virtual  void Start ()
	{
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB28");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB28");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		// Runs before _beatMoveFrom is read so the slide origin is the laid-out x.
		TexturePosition();
		_nextWinton = 1;
		_nextPixelInsetX = 0f;
		_beatMoveFrom = guiTexture.pixelInset.x;
		_moveIn = false;
		_Selected = true;
		_turnOn = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		_trackSelected = 0;
		_wowSource = ((AudioSource)(((Component)this).gameObject.AddComponent(typeof(AudioSource))));
		_wowSource.loop = false;
		_wowSource.playOnAwake = false;
		_wowSource.clip = _wowFx;
		_wowSource.volume = _wowVolume;
		// Loads the selection first so Locked's GUI2SetUp picks the right texture.
		GUI2SetCheck();
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
		Locked();
	}
	public virtual  void Update ()
	{
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch touch = Input.GetTouch(i);
			// Each touch must hit the texture with _moveIn true and the button unlocked. Ended
			// plays the clip, posts 28 and restores released art.
			if (touch.phase == TouchPhase.Began && (guiTexture.HitTest(touch.position) && _moveIn && !_Selected))
				GUI2SetUp();
			if (touch.phase == TouchPhase.Stationary && (guiTexture.HitTest(touch.position) && _moveIn && !_Selected))
				GUI2SetDown();
			if (touch.phase == TouchPhase.Ended && (guiTexture.HitTest(touch.position) && _moveIn && !_Selected))
			{
				_touchCount++;
				_wowSource.Play();
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 28);
				GUI2SetUp();
			}
			i++;
		}
		// At 0.5 alpha per second a full fade-out takes about a second. It then hides the texture
		// and blocks taps.
		if (_moveTitle)
			if (guiTexture.color.a > 0)
			{
				float a = guiTexture.color.a - Time.deltaTime * 0.5f;
				Color color = guiTexture.color;
				color.a = a;
				guiTexture.color = color;
			}
			else if (guiTexture.color.a <= 0)
			{
				_moveTitle = false;
				float a = 0.0f;
				Color color = guiTexture.color;
				color.a = a;
				guiTexture.color = color;
				guiTexture.enabled = false;
				_moveIn = false;
				_turnOn = false;
			}
		// Fades in to 0.5, clamps, then hands over to Movement.
		if (_moveOut)
			if (guiTexture.color.a < 0.5f)
			{
				float a = guiTexture.color.a + Time.deltaTime * 0.5f;
				Color color = guiTexture.color;
				color.a = a;
				guiTexture.color = color;
			}
			else if (guiTexture.color.a >= 0.5f)
			{
				float a = 0.5f;
				Color color = guiTexture.color;
				color.a = a;
				guiTexture.color = color;
				_move = true;
				_moveOut = false;
			}
		if (_move)
			Movement();
	}
	public virtual  void MoveBackTrackB28 (Notification n)
	{
		bool flag = true;
		// Expects a boxed float; negative targets are stored but trigger nothing.
		_nextPixelInsetX = RuntimeServices.UnboxSingle(n.data);
		if (_nextPixelInsetX == 0)
		{
			if (guiTexture.color.a > 0)
			{
				_moveTitle = true;
				_moveOut = false;
			}
		}
		else if (_nextPixelInsetX > 0)
			if (!guiTexture.enabled)
			{
				guiTexture.enabled = true;
				float a1 = 0f;
				Color color = guiTexture.color;
				color.a = a1;
				guiTexture.color = color;
				_moveOut = true;
				_moveIn = true;
				_turnOn = true;
			}
			else if (guiTexture.enabled == flag)
			{
				_moveOut = true;
				_moveTitle = false;
			}
	}
	public virtual  void MoveAheadTrackB28 (Notification n)
	{
		bool flag = true;
		// Same as MoveBackTrackB28; Movement chooses the direction from the counts.
		_nextPixelInsetX = RuntimeServices.UnboxSingle(n.data);
		if (_nextPixelInsetX == 0)
		{
			if (guiTexture.color.a > 0)
			{
				_moveTitle = true;
				_moveOut = false;
			}
		}
		else if (_nextPixelInsetX > 0)
			if (!guiTexture.enabled)
			{
				guiTexture.enabled = true;
				float a1 = 0f;
				Color color = guiTexture.color;
				color.a = a1;
				guiTexture.color = color;
				_moveOut = true;
				_moveIn = true;
				_turnOn = true;
			}
			else if (guiTexture.enabled == flag)
			{
				_moveOut = true;
				_moveTitle = false;
			}
	}
	public virtual  void CountT (Notification n)
	{
		_lastWinton = RuntimeServices.UnboxInt32(n.data);
	}
	public virtual  void Movement ()
	{
		// With a count rise, x drops 250 px/s until it is at or below the target, then snaps
		// there. For example, from 700 to a target of 450 takes one second.
		if (_lastWinton > _nextWinton)
		{
			if (_beatMoveFrom > _nextPixelInsetX)
			{
				float a = guiTexture.pixelInset.x - Time.deltaTime * 250;
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = a;
				guiTexture.pixelInset = pixelInset;
				_beatMoveFrom = guiTexture.pixelInset.x;
				_moveIn = false;
			}
			else if (_beatMoveFrom <= _nextPixelInsetX)
			{
				float a = _nextPixelInsetX;
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = a;
				guiTexture.pixelInset = pixelInset;
				_move = false;
				_beatMoveFrom = _nextPixelInsetX;
				_nextWinton = _lastWinton;
				_moveIn = true;
			}
		}
		else if (_lastWinton < _nextWinton)
		{
			if (_beatMoveFrom < _nextPixelInsetX)
			{
				float a = guiTexture.pixelInset.x + Time.deltaTime * 250;
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = a;
				guiTexture.pixelInset = pixelInset;
				_beatMoveFrom = guiTexture.pixelInset.x;
				_moveIn = false;
			}
			else if (_beatMoveFrom >= _nextPixelInsetX)
			{
				float a = _nextPixelInsetX;
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = a;
				guiTexture.pixelInset = pixelInset;
				_move = false;
				_beatMoveFrom = _nextPixelInsetX;
				_nextWinton = _lastWinton;
				_moveIn = true;
			}
		}
		else if (_lastWinton == _nextWinton)
			_move = false;
	}
	public virtual  void TexturePosition ()
	{
		// For a 1024-pixel-wide screen this gives x ≈ 699.8 and width ≈ 165, the same layout as
		// track 27.
		float a = (float)Screen.width - (Screen.width / 100f * 13.671875f + Screen.width / 100f * 20f) + Screen.width / 100f * 16.113281f / 8f;
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = a;
		guiTexture.pixelInset = pixelInset;
		float a1 = Screen.height / 100f * 14.0625f;
		Rect pixelInset1 = guiTexture.pixelInset;
		pixelInset1.y = a1;
		guiTexture.pixelInset = pixelInset1;
		float a2 = Screen.width / 100f * 16.113281f;
		Rect a3 = guiTexture.pixelInset;
		a3.width = a2;
		guiTexture.pixelInset = a3;
		float a4 = Screen.height / 100f * 6.7382812f;
		Rect a5 = guiTexture.pixelInset;
		a5.height = a4;
		guiTexture.pixelInset = a5;
	}
	public virtual  void WorkingT ()
	{
		// Reopens taps only for a button that a move notification has shown and that has not faded
		// out since.
		if (_turnOn)
			_moveIn = true;
	}
	public virtual  void GUI2SetCheck ()
	{
		if (PlayerPrefs.HasKey("TrackSelected"))
			_trackSelected = PlayerPrefs.GetInt("TrackSelected");
		else if (!PlayerPrefs.HasKey("TrackSelected"))
			_trackSelected = 0;
	}
	public virtual  void LockedA (Notification n)
	{
		_trackSelected2 = RuntimeServices.UnboxInt32(n.data);
		// A value of 27 or more unlocks; 26 stays locked.
		if (_trackSelected2 >= 27)
		{
			_Selected = false;
			GUI2SetUp();
		}
		else
		{
			guiTexture.texture = _lockedTexture;
			_Selected = true;
		}
	}
	public virtual  void LockedB ()
	{
		// An absent Track27 key reads as 0, so the button stays locked.
		if (PlayerPrefs.GetInt("Track27") == 1)
		{
			_Selected = false;
			GUI2SetUp();
		}
		else
		{
			guiTexture.texture = _lockedTexture;
			_Selected = true;
		}
	}
	public virtual  void Locked ()
	{
		if (PlayerPrefs.GetInt("Track27") == 1)
		{
			_Selected = false;
			GUI2SetUp();
		}
		else
		{
			guiTexture.texture = _lockedTexture;
			_Selected = true;
		}
	}
	public virtual  void GUI2SetCheckBought ()
	{
		if (PlayerPrefs.HasKey("Track28"))
		{
			if (PlayerPrefs.GetInt("Track28") == 1)
				_bougth = true;
			else if (PlayerPrefs.GetInt("Track28") != 1)
				_bougth = false;
		}
		else if (!PlayerPrefs.HasKey("Track28"))
			_bougth = false;
	}
	public virtual  void GUI2SetTrack (Notification n)
	{
		_trackSelected = RuntimeServices.UnboxInt32(n.data);
		if (!_Selected)
		{
			GUI2SetUp();
		}
	}
	public virtual  void GUI2SetUp ()
	{
		// A selected track shows the selected art; otherwise the Track28 flag is read fresh on
		// each call.
		if (_trackSelected == 28)
			guiTexture.texture = _selectedNonDownTrack;
		else
		{
			GUI2SetCheckBought();
			if (_bougth)
				guiTexture.texture = _giNonDownSelectedTrack28;
			else if (!_bougth)
				guiTexture.texture = _giNonDown;
		}
	}
	public virtual  void GUI2SetDown ()
	{
		// Uses the cached _bougth value rather than PlayerPrefs.
		if (_trackSelected == 28)
			guiTexture.texture = _selectedDownTrack;
		else if (_bougth)
			guiTexture.texture = _giDownSelectedTrack;
		else if (!_bougth)
			guiTexture.texture = _giDown;
	}
	public virtual  void BoughtTrack (Notification n)
	{
		_trackBought = RuntimeServices.UnboxInt32(n.data);
		// Only 28 sets the flag; other values leave it unchanged.
		if (_trackBought == 28)
			_bougth = true;
	}
	public virtual  void Main ()
	{
	}
}
