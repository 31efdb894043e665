/*
 * Second game-over button, with the same show-after-Crash and touch handling as
 * GameOverGetANewBike but at a different position and with a click volume of 1. It stays hidden
 * and ignores touches until the Crash coroutine enables it and sets isActive two seconds later.
 * Update then tests each touch against the texture: on touch start it posts DestroyiAds and plays
 * the click, while the touch stays still it shows the pressed texture, and on touch end it saves
 * PlayerPrefs and loads StoreNew.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class GameOverNO : MonoBehaviour
{
	private int tapCount;

	public Texture2D normalTexture;

	public Texture2D pressedTexture;

	public AudioClip clickSound;

	private float volume;

	private AudioSource audioSource;

	private bool isActive;

	public GameOverNO()
	{
		this.volume = 1f;
	}

	public virtual void Start()
	{
		this.guiTexture.texture = this.normalTexture;
		this.TexturePosition();
		this.guiTexture.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		this.audioSource = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
		this.audioSource.loop = false;
		this.audioSource.playOnAwake = false;
		this.audioSource.clip = this.clickSound;
		this.audioSource.volume = this.volume;
		this.isActive = false;
	}

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position) && this.isActive)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");
				this.guiTexture.texture = this.normalTexture;
				this.audioSource.Play();
			}
			if (touch.phase == TouchPhase.Stationary && this.guiTexture.HitTest(touch.position) && this.isActive)
			{
				this.guiTexture.texture = this.pressedTexture;
			}
			if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position) && this.isActive)
			{
				this.tapCount++;
				// Saves before LoadLevel so that PlayerPrefs values changed so far are written to
				// storage before the scene switches.
				PlayerPrefs.Save();
				this.guiTexture.texture = this.normalTexture;
				Application.LoadLevel("StoreNew");
			}
		}
	}

	public virtual IEnumerator Crash()
	{
		yield return new WaitForSeconds(2f);
		this.guiTexture.enabled = true;
		this.isActive = true;
	}

	/// <summary>
	/// Uses the same percent-of-screen scheme as the other buttons; for a 1000 x 800 screen it
	/// gives x = 595.70312, y = 550, width = 156.25 and height = 67.708336.
	/// </summary>
	public virtual void TexturePosition()
	{
		var _width = Screen.width / 100f * 59.570312f;
	    var _inset = this.guiTexture.pixelInset;
	    _inset.x = _width;
	    this.guiTexture.pixelInset = _inset;
	    _width = Screen.height / 100f * 68.75f;
	    var __inset = this.guiTexture.pixelInset;
	    __inset.y = _width;
	    this.guiTexture.pixelInset = __inset;
	    _width = Screen.width / 100f * 15.625f;
	    var ___inset = this.guiTexture.pixelInset;
	    ___inset.width = _width;
	    this.guiTexture.pixelInset = ___inset;
	    _width = Screen.height / 100f * 8.463542f;
	    var inset = this.guiTexture.pixelInset;
	    inset.height = _width;
	    this.guiTexture.pixelInset = inset;
	}
}
