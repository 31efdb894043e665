/*
 * Shows a game-over texture two seconds after a Crash notification. Start sizes the GUITexture
 * with the same screen percentages as Congrats and hides it, and the Crash coroutine registered
 * there enables it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
	public Texture2D game;

	public GameOver()
	{
	}

	public virtual void Start()
	{
		this.TexturePosition();
		this.guiTexture.enabled = false;
		this.guiTexture.texture = this.game;
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
	}

	public virtual void TexturePosition()
	{
		var _width = Screen.width / 100f * 24.609375f;
	    var _inset = this.guiTexture.pixelInset;
	    _inset.x = _width;
	    this.guiTexture.pixelInset = _inset;
	    _width = Screen.height / 100f * 39.0625f;
	    var __inset = this.guiTexture.pixelInset;
	    __inset.y = _width;
	    this.guiTexture.pixelInset = __inset;
	    _width = Screen.width / 100f * 50.78125f;
	    var ___inset = this.guiTexture.pixelInset;
	    ___inset.width = _width;
	    this.guiTexture.pixelInset = ___inset;
	    _width = Screen.height / 100f * 48.828125f;
	    var inset = this.guiTexture.pixelInset;
	    inset.height = _width;
	    this.guiTexture.pixelInset = inset;
	}

	/// <summary>
	/// Being an iterator, this only waits when run as a coroutine; a plain call just creates the
	/// iterator and runs nothing.
	/// </summary>
	public virtual IEnumerator Crash()
	{
		yield return new WaitForSeconds(2f);
		this.guiTexture.enabled = true;
	}
}
