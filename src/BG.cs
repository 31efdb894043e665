/*
 * Sets up a full-screen background: on Start it resets Time.timeScale to 1, stretches the attached
 * GUITexture over the whole screen, then selects quality level index 4 with expensive changes
 * applied.
 */
using System;
using UnityEngine;

[Serializable]
public class BG : MonoBehaviour
{
	public virtual void Main()
	{
	}
	public virtual void SettingQuality()
	{
		QualitySettings.SetQualityLevel(4, true);
	}
	public virtual void Start()
	{
		Time.timeScale = 1;
		TexturePosition();
		SettingQuality();
	}
	public virtual void TexturePosition()
	{
		int x = 0;
		// Rect is a struct, so each field is changed on a copy and the copy is assigned back;
		// editing the returned value alone would not move the texture.
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.x = x;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		int y = 0;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.y = y;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		int width = Screen.width;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.width = width;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		int height = Screen.height;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.height = height;
		GetComponent<GUITexture>().pixelInset = pixelInset;
	}
}
