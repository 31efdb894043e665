/*
 * Works as a touch button that appears with the game-over screen and leads to the StoreNew scene.
 * Start places it, hides it, adds a click AudioSource and registers for Crash. The Crash coroutine
 * shows the button after two seconds and sets isActive, and Update checks isActive on every touch
 * test. A touch that begins on it posts DestroyiAds and plays the click, a stationary touch shows
 * the pressed texture, and a touch that ends on it loads StoreNew.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class GameOverGetANewBike : MonoBehaviour
{
	private int tapCount;

	public Texture2D normalTexture;

	public Texture2D pressedTexture;

	public AudioClip clickSound;

	private float volume;

	private AudioSource audioSource;

	private bool isActive;

	public GameOverGetANewBike()
	{
		this.volume = 4f;
	}

	public virtual void Start()
	{
		this.TexturePosition();
		this.guiTexture.enabled = false;
		this.guiTexture.texture = this.normalTexture;
		this.audioSource = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
		this.audioSource.loop = false;
		this.audioSource.playOnAwake = false;
		this.audioSource.clip = this.clickSound;
		this.audioSource.volume = this.volume;
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		this.isActive = false;
	}

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// HitTest takes the touch position in screen pixels, the same space as the pixelInset
			// set in TexturePosition.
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
				this.guiTexture.texture = this.normalTexture;
				Application.LoadLevel("StoreNew");
			}
		}
	}

	/// <summary>
	/// Screen-scaled button rect; for a 1000 x 800 screen it gives x = 341.79688, y = 312.5, width
	/// = 332.03125 and height = 67.708336.
	/// </summary>
	public virtual void TexturePosition()
	{
		var _width = Screen.width / 100f * 34.179688f;
	    var _inset = this.guiTexture.pixelInset;
	    _inset.x = _width;
	    this.guiTexture.pixelInset = _inset;
	    _width = Screen.height / 100f * 39.0625f;
	    var __inset = this.guiTexture.pixelInset;
	    __inset.y = _width;
	    this.guiTexture.pixelInset = __inset;
	    _width = Screen.width / 100f * 33.203125f;
	    var ___inset = this.guiTexture.pixelInset;
	    ___inset.width = _width;
	    this.guiTexture.pixelInset = ___inset;
	    _width = Screen.height / 100f * 8.463542f;
	    var inset = this.guiTexture.pixelInset;
	    inset.height = _width;
	    this.guiTexture.pixelInset = inset;
	}

	public virtual IEnumerator Crash()
	{
		yield return new WaitForSeconds(2f);
		this.guiTexture.enabled = true;
		this.isActive = true;
	}
}
