/*
 * Drives one touch button on a GUITexture that can be locked, fades in, slides sideways and picks
 * a texture from the saved selection and purchase state. Start locks the button and registers the
 * lock handlers. Locked, LockedA or LockedB then unlock it when PlayerPrefs Track21 is 1 or a
 * notified count reaches 21; otherwise they show tex7. Move notifications store an x target and
 * start a fade. After the fade in reaches half alpha, Update calls Movement each frame until the
 * target is reached. A finished tap on an unlocked, touchable button plays a sound and posts
 * ButtonPressedTrack with 22.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack22 : MonoBehaviour
{
	private int _cnt;

	public Texture2D tex;

	public Texture2D tex2;

	public Texture2D tex3;

	public Texture2D tex4;

	public Texture2D tex5;

	public Texture2D tex6;

	public Texture2D tex7;

	public AudioClip soundClip;

	private float _volume;

	private AudioSource _audio;

	private float _velocity;

	private bool _faded;

	private bool _swForward;

	private bool _swBack;

	/// <summary>
	/// Cached copy of pixelInset.x that Movement compares with the target each frame.
	/// </summary>
	private float _pxlInset;

	/// <summary>
	/// _nextP is the step from CountT and _curP the current one; their order picks the slide
	/// direction.
	/// </summary>
	private int _nextP;

	private int _curP;

	private bool _track;

	/// <summary>
	/// While true, touches are ignored and GUI2SetTrack does not refresh the texture.
	/// </summary>
	private bool _lck;

	/// <summary>
	/// Set when a move notification first shows the button, so WorkingT can turn touch back on.
	/// </summary>
	private bool _getActive;

	private int _texSelc;

	private int _boughtTrack;

	private bool _purchased;

	private int _unlock;

	public UseThisOneTrack22()
	{
		_volume = 4f;
	}

	public virtual void Start()
	{
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB22");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB22");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		TexturePosition();
		_curP = 1;
		_velocity = 0f;
		_pxlInset = guiTexture.pixelInset.x;
		_track = false;
		// Starts locked, so no touch counts before Locked below decides.
		_lck = true;
		_getActive = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		_texSelc = 0;
		_audio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		_audio.loop = false;
		_audio.playOnAwake = false;
		_audio.clip = soundClip;
		_audio.volume = _volume;
		// The selection must be loaded before Locked, whose unlock path calls GUI2SetUp.
		GUI2SetCheck();
		// Lets later LockedA and LockedB notifications unlock or relock the button after Start.
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedA");
		NotificationCenter.DefaultCenter().AddObserver(this, "LockedB");
		Locked();
	}

	public virtual void Update()
	{
		int num = 0;
		while (num < Input.touchCount)
		{
			Touch touch = Input.GetTouch(num);
			// Began restores the normal texture and Stationary shows the pressed one, and only
			// while touch is on and the button is unlocked.
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && _track && !_lck)
			{
				GUI2SetUp();
			}
			if (touch.phase == TouchPhase.Stationary && guiTexture.HitTest(touch.position) && _track && !_lck)
			{
				GUI2SetDown();
			}
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && _track && !_lck)
			{
				_cnt++;
				_audio.Play();
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 22);
				GUI2SetUp();
			}
			num++;
		}
		// Fade out lowers alpha by 0.5 per second; at zero it clamps, hides the texture and stops
		// touch and WorkingT reactivation.
		if (_swBack)
		{
			if (!(guiTexture.color.a <= 0f))
			{
				float a = guiTexture.color.a - Time.deltaTime * 0.5f;
				Color color = guiTexture.color;
				color.a = a;
				guiTexture.color = color;
			}
			else if (!(guiTexture.color.a > 0f))
			{
				_swBack = false;
				int num2 = 0;
				Color color3 = guiTexture.color;
				color3.a = num2;
				guiTexture.color = color3;
				guiTexture.enabled = false;
				_track = false;
				_getActive = false;
			}
		}
		// Fade in rises to a 0.5 cap in about one second from 0, then sets _faded so Movement
		// runs.
		if (_swForward)
		{
			if (!(guiTexture.color.a >= 0.5f))
			{
				float num3 = guiTexture.color.a + Time.deltaTime * 0.5f;
				Color color4 = guiTexture.color;
				color4.a = num3;
				guiTexture.color = color4;
			}
			else if (!(guiTexture.color.a < 0.5f))
			{
				float num4 = 0.5f;
				Color color5 = guiTexture.color;
				color5.a = num4;
				guiTexture.color = color5;
				_faded = true;
				_swForward = false;
			}
		}
		if (_faded)
		{
			Movement();
		}
	}

	/// <summary>
	/// Stores the float as Movement's x target. Zero fades out a visible button. A positive value
	/// shows a hidden button at alpha 0 and fades it in, or restarts the fade in if it is already
	/// shown. A negative value only changes the target.
	/// </summary>
	public virtual void MoveBackTrackB22(Notification gr)
	{
		bool on = true;
		_velocity = RuntimeServices.UnboxSingle(gr.data);
		if (_velocity == 0f)
		{
			if (!(guiTexture.color.a <= 0f))
			{
				_swBack = true;
				_swForward = false;
			}
		}
		else if (!(_velocity <= 0f))
		{
			if (!guiTexture.enabled)
			{
				guiTexture.enabled = true;
				int num = 0;
				Color color = guiTexture.color;
				color.a = num;
				guiTexture.color = color;
				_swForward = true;
				_track = true;
				_getActive = true;
			}
			else if (guiTexture.enabled == on)
			{
				_swForward = true;
				_swBack = false;
			}
		}
	}

	/// <summary>
	/// Same handling as MoveBackTrackB22; the latest notification of either kind sets the target.
	/// </summary>
	public virtual void MoveAheadTrackB22(Notification gr)
	{
		bool on = true;
		_velocity = RuntimeServices.UnboxSingle(gr.data);
		if (_velocity == 0f)
		{
			if (!(guiTexture.color.a <= 0f))
			{
				_swBack = true;
				_swForward = false;
			}
		}
		else if (!(_velocity <= 0f))
		{
			if (!guiTexture.enabled)
			{
				guiTexture.enabled = true;
				int num = 0;
				Color color = guiTexture.color;
				color.a = num;
				guiTexture.color = color;
				_swForward = true;
				_track = true;
				_getActive = true;
			}
			else if (guiTexture.enabled == on)
			{
				_swForward = true;
				_swBack = false;
			}
		}
	}

	public virtual void CountT(Notification a)
	{
		_nextP = RuntimeServices.UnboxInt32(a.data);
	}

	/// <summary>
	/// Moves 250 pixels per second toward the target with touch off, leftward for a higher step and
	/// rightward for a lower one. It then snaps to the target, records the step and restores touch.
	/// For example, going from x 300 to 500 takes 0.8 seconds. A position already past the target
	/// snaps at once, and equal steps only end the movement.
	/// </summary>
	public virtual void Movement()
	{
		if (_nextP > _curP)
		{
			if (!(_pxlInset <= _velocity))
			{
				float x = guiTexture.pixelInset.x - Time.deltaTime * 250f;
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = x;
				guiTexture.pixelInset = pixelInset;
				_pxlInset = guiTexture.pixelInset.x;
				_track = false;
			}
			else if (!(_pxlInset > _velocity))
			{
				float x2 = _velocity;
				Rect pixelInset3 = guiTexture.pixelInset;
				pixelInset3.x = x2;
				guiTexture.pixelInset = pixelInset3;
				_faded = false;
				_pxlInset = _velocity;
				_curP = _nextP;
				_track = true;
			}
		}
		else if (_nextP < _curP)
		{
			if (!(_pxlInset >= _velocity))
			{
				float x3 = guiTexture.pixelInset.x + Time.deltaTime * 250f;
				Rect pixelInset4 = guiTexture.pixelInset;
				pixelInset4.x = x3;
				guiTexture.pixelInset = pixelInset4;
				_pxlInset = guiTexture.pixelInset.x;
				_track = false;
			}
			else if (!(_pxlInset < _velocity))
			{
				float x4 = _velocity;
				Rect pixelInset5 = guiTexture.pixelInset;
				pixelInset5.x = x4;
				guiTexture.pixelInset = pixelInset5;
				_faded = false;
				_pxlInset = _velocity;
				_curP = _nextP;
				_track = true;
			}
		}
		else if (_nextP == _curP)
		{
			_faded = false;
		}
	}

	/// <summary>
	/// For 2048 by 1536, width ≈ 330, x = 2048 - (280 + 409.6) + 330 / 8 ≈ 1399.65, y = 216 and
	/// height ≈ 103.5.
	/// </summary>
	public virtual void TexturePosition()
	{
		float width = Screen.width;
		float num = Screen.width;
		float num2 = Screen.width;
		float num3 = Screen.width;
		float num4 = Screen.width;
		float num5 = Screen.height;
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = width - (num / 100f * 13.671875f + num2 / 100f * 20f) + num3 / 100f * 16.113281f / 8f;
		guiTexture.pixelInset = pixelInset;
		float num6 = Screen.height;
		Rect pixelInset3 = guiTexture.pixelInset;
		pixelInset3.y = num6 / 100f * 14.0625f;
		guiTexture.pixelInset = pixelInset3;
		float num7 = num4 / 100f * 16.113281f;
		Rect pixelInset5 = guiTexture.pixelInset;
		pixelInset5.width = num7;
		guiTexture.pixelInset = pixelInset5;
		float num8 = num5 / 100f * 6.7382812f;
		Rect pixelInset7 = guiTexture.pixelInset;
		pixelInset7.height = num8;
		guiTexture.pixelInset = pixelInset7;
	}

	/// <summary>
	/// Restores touch only for a button shown by a move notification and not since hidden by a fade
	/// out.
	/// </summary>
	public virtual void WorkingT()
	{
		if (_getActive)
		{
			_track = true;
		}
	}

	public virtual void GUI2SetCheck()
	{
		if (PlayerPrefs.HasKey("TrackSelected"))
		{
			_texSelc = PlayerPrefs.GetInt("TrackSelected");
		}
		else if (!PlayerPrefs.HasKey("TrackSelected"))
		{
			_texSelc = 0;
		}
	}

	/// <summary>
	/// At 21 or more the button unlocks and refreshes; below that it shows tex7 and locks, so a
	/// lower later value relocks it.
	/// </summary>
	public virtual void LockedA(Notification gr)
	{
		_unlock = RuntimeServices.UnboxInt32(gr.data);
		if (_unlock >= 21)
		{
			_lck = false;
			GUI2SetUp();
			return;
		}
		guiTexture.texture = tex7;
		_lck = true;
	}

	/// <summary>
	/// Unlocks only when Track21 is stored as 1; an absent key reads as 0, which shows tex7 and
	/// locks.
	/// </summary>
	public virtual void LockedB()
	{
		if (PlayerPrefs.GetInt("Track21") == 1)
		{
			_lck = false;
			GUI2SetUp();
			return;
		}
		guiTexture.texture = tex7;
		_lck = true;
	}

	/// <summary>
	/// Same check as LockedB, run once from Start so a saved unlock takes effect immediately.
	/// </summary>
	public virtual void Locked()
	{
		if (PlayerPrefs.GetInt("Track21") == 1)
		{
			_lck = false;
			GUI2SetUp();
			return;
		}
		guiTexture.texture = tex7;
		_lck = true;
	}

	/// <summary>
	/// Purchased only when Track22 is stored as 1; an absent key or any other value means not
	/// purchased.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if (PlayerPrefs.HasKey("Track22"))
		{
			if (PlayerPrefs.GetInt("Track22") == 1)
			{
				_purchased = true;
			}
			else if (PlayerPrefs.GetInt("Track22") != 1)
			{
				_purchased = false;
			}
		}
		else if (!PlayerPrefs.HasKey("Track22"))
		{
			_purchased = false;
		}
	}

	public virtual void GUI2SetTrack(Notification a)
	{
		_texSelc = RuntimeServices.UnboxInt32(a.data);
		// A locked button keeps tex7 instead of refreshing.
		if (!_lck)
		{
			GUI2SetUp();
		}
	}

	/// <summary>
	/// A selected track 22 shows tex5 before the purchase flag is reread; otherwise PlayerPrefs
	/// picks tex or tex3.
	/// </summary>
	public virtual void GUI2SetUp()
	{
		if (_texSelc == 22)
		{
			guiTexture.texture = tex5;
			return;
		}
		GUI2SetCheckBought();
		if (_purchased)
		{
			guiTexture.texture = tex;
		}
		else if (!_purchased)
		{
			guiTexture.texture = tex3;
		}
	}

	/// <summary>
	/// Uses the cached _purchased, so the pressed texture follows the last GUI2SetUp or
	/// BoughtTrack.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if (_texSelc == 22)
		{
			guiTexture.texture = tex6;
		}
		else if (_purchased)
		{
			guiTexture.texture = tex2;
		}
		else if (!_purchased)
		{
			guiTexture.texture = tex4;
		}
	}

	/// <summary>
	/// Only 22 sets the flag, without changing the texture; an unselected button's next GUI2SetUp
	/// rereads PlayerPrefs and may clear it.
	/// </summary>
	public virtual void BoughtTrack(Notification gr)
	{
		_boughtTrack = RuntimeServices.UnboxInt32(gr.data);
		if (_boughtTrack == 22)
		{
			_purchased = true;
		}
	}

	public virtual void Main()
	{
	}
}
