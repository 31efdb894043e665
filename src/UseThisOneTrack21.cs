/*
 * Drives one touch button on a GUITexture that fades in, slides sideways and picks a texture from
 * the saved selection and purchase state. Notifications feed its state: the two move handlers
 * store an x target and start a fade, CountT stores the requested step, and GUI2SetTrack stores
 * the selected track number. Each frame, Update handles touches while the button is touchable and
 * unlocked, and runs the fades. Once the fade in reaches half alpha, Update calls Movement every
 * frame until the button sits on the target. A finished tap plays a sound and posts
 * ButtonPressedTrack with 21.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class UseThisOneTrack21 : MonoBehaviour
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
	/// _nextP is the step requested through CountT and _curP the step the button sits at; their
	/// order picks the slide direction in Movement.
	/// </summary>
	private int _nextP;

	private int _curP;

	/// <summary>
	/// True while touches are acted on; cleared during a slide and when a fade out finishes.
	/// </summary>
	private bool _track;

	private bool _lck;

	/// <summary>
	/// Set when a move notification first shows the button, so WorkingT can turn touch back on;
	/// cleared by a finished fade out.
	/// </summary>
	private bool _getActive;

	private int _texSelc;

	private int _boughtTrack;

	private bool _purchased;

	private int _unlock;

	public UseThisOneTrack21()
	{
		_volume = 4f;
	}

	public virtual void Start()
	{
		guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveBackTrackB21");
		NotificationCenter.DefaultCenter().AddObserver(this, "MoveAheadTrackB21");
		NotificationCenter.DefaultCenter().AddObserver(this, "CountT");
		// Layout runs before the inset x is cached below, so _pxlInset starts equal to the
		// laid-out position.
		TexturePosition();
		_curP = 1;
		_velocity = 0f;
		_pxlInset = guiTexture.pixelInset.x;
		_track = false;
		_lck = false;
		_getActive = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "WorkingT");
		NotificationCenter.DefaultCenter().AddObserver(this, "GUI2SetTrack");
		_texSelc = 0;
		_audio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		_audio.loop = false;
		_audio.playOnAwake = false;
		_audio.clip = soundClip;
		_audio.volume = _volume;
		// The saved selection is read before Locked, because Locked calls GUI2SetUp, which picks
		// its texture from _texSelc.
		GUI2SetCheck();
		Locked();
	}

	public virtual void Update()
	{
		int num = 0;
		while (num < Input.touchCount)
		{
			Touch touch = Input.GetTouch(num);
			// Touches on the button count only while touch is on and the button is unlocked: Began
			// restores the normal texture and Stationary shows the pressed one.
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
				NotificationCenter.DefaultCenter().PostNotification(this, "ButtonPressedTrack", 21);
				GUI2SetUp();
			}
			num++;
		}
		if (_swBack)
		{
			// Fade out lowers alpha by 0.5 per second; at zero it clamps to 0, hides the texture
			// and turns off touch and WorkingT reactivation.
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
		if (_swForward)
		{
			// Fade in raises alpha at the same rate up to a 0.5 cap, so from 0 it takes about one
			// second; reaching the cap sets _faded, which hands control to Movement.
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
	/// Stores the notification's float as Movement's x target. Zero starts a fade out if anything
	/// is visible. A positive value shows a hidden button at alpha 0 and fades it in, or restarts
	/// the fade in and cancels a fade out if it is already shown. A negative value only changes the
	/// target.
	/// </summary>
	public virtual void MoveBackTrackB21(Notification gr)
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
	/// Same handling as MoveBackTrackB21; both share the fields, so the latest notification of
	/// either kind sets the target.
	/// </summary>
	public virtual void MoveAheadTrackB21(Notification a)
	{
		bool on = true;
		_velocity = RuntimeServices.UnboxSingle(a.data);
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
	/// Slides left when the requested step is higher and right when it is lower, at 250 pixels per
	/// second with touch off. It then snaps to the target, records the step and turns touch back
	/// on. For example, going from x 600 to 400 takes 0.8 seconds. The last frame can pass the
	/// target before the snap. A position already at or past the target snaps at once. Equal steps
	/// only end the movement.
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
	/// Sizes the button by screen percentages. For 1024 by 768, width ≈ 165, x = 1024 - (140 +
	/// 204.8) + 165 / 8 ≈ 699.8, y = 108 and height ≈ 51.75.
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
	/// Restores touch only for a button that a move notification showed and no fade out has since
	/// hidden.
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
	/// At 20 or more the texture is refreshed, and below that tex7 is shown; both branches leave
	/// the button unlocked.
	/// </summary>
	public virtual void LockedA(Notification a)
	{
		_unlock = RuntimeServices.UnboxInt32(a.data);
		if (_unlock >= 20)
		{
			_lck = false;
			GUI2SetUp();
			return;
		}
		guiTexture.texture = tex7;
		_lck = false;
	}

	/// <summary>
	/// Decides from PlayerPrefs Track20 being 1; an absent key reads as 0 and shows tex7.
	/// </summary>
	public virtual void LockedB()
	{
		if (PlayerPrefs.GetInt("Track20") == 1)
		{
			_lck = false;
			GUI2SetUp();
			return;
		}
		guiTexture.texture = tex7;
		_lck = false;
	}

	/// <summary>
	/// Both branches unlock the button and show its normal texture, whatever Track20 holds.
	/// </summary>
	public virtual void Locked()
	{
		if (PlayerPrefs.GetInt("Track20") == 1)
		{
			_lck = false;
			GUI2SetUp();
			return;
		}
		_lck = false;
		GUI2SetUp();
	}

	/// <summary>
	/// Purchased only when Track21 is stored as 1; an absent key or any other value means not
	/// purchased.
	/// </summary>
	public virtual void GUI2SetCheckBought()
	{
		if (PlayerPrefs.HasKey("Track21"))
		{
			if (PlayerPrefs.GetInt("Track21") == 1)
			{
				_purchased = true;
			}
			else if (PlayerPrefs.GetInt("Track21") != 1)
			{
				_purchased = false;
			}
		}
		else if (!PlayerPrefs.HasKey("Track21"))
		{
			_purchased = false;
		}
	}

	public virtual void GUI2SetTrack(Notification a)
	{
		_texSelc = RuntimeServices.UnboxInt32(a.data);
		// A locked button keeps its current texture instead of refreshing.
		if (!_lck)
		{
			GUI2SetUp();
		}
	}

	/// <summary>
	/// A selected track 21 shows tex5 and returns before the purchase flag is refreshed; otherwise
	/// the saved purchase state picks tex or tex3.
	/// </summary>
	public virtual void GUI2SetUp()
	{
		if (_texSelc == 21)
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
	/// Uses the cached _purchased without reading PlayerPrefs, so the pressed texture follows the
	/// last GUI2SetUp or BoughtTrack.
	/// </summary>
	public virtual void GUI2SetDown()
	{
		if (_texSelc == 21)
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
	/// Only 21 sets the flag, and the texture does not change here; a later GUI2SetUp for an
	/// unselected button rereads PlayerPrefs and can clear the flag.
	/// </summary>
	public virtual void BoughtTrack(Notification a)
	{
		_boughtTrack = RuntimeServices.UnboxInt32(a.data);
		if (_boughtTrack == 21)
		{
			_purchased = true;
		}
	}

	public virtual void Main()
	{
	}
}
