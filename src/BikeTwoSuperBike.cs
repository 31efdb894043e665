/*
 * A menu button drawn with a GUITexture in the upper left part of the screen. Touching it shows
 * the normal texture and plays the select sound, holding it still shows the pressed texture, and
 * releasing over it loads the LevelMenu scene. flag is set true in the constructor and never
 * changed, so the button is always active.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BikeTwoSuperBike : MonoBehaviour
{
	public AudioClip audioSelect;
	public Texture2D buttonTexture;
	public Texture2D buttonTexture2;
	private bool flag;
	private AudioSource source;
	private int teen;
	private float time;
	private float volume;
	private float yt;
	public BikeTwoSuperBike()
	{
		flag = true;
		time = 1;
		volume = 1;
	}
	public virtual void Main()
	{
	}
	public virtual void Start()
	{
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = buttonTexture;
		source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		source.loop = false;
		source.playOnAwake = false;
		source.clip = audioSelect;
		source.volume = volume;
		TexturePosition();
	}
	public virtual void TexturePosition()
	{
		// Screen size is divided by 100 as an integer before scaling: at 1024x768 that is 10 and
		// 7, so x=20, y=413, width 480 and height 287.
		int x = (Screen.width / 100) * 2;
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.x = x;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		int y = (Screen.height / 100) * 59;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.y = y;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		int width = (Screen.width / 100) * 48;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.width = width;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		int height = (Screen.height / 100) * 41;
		pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.height = height;
		GetComponent<GUITexture>().pixelInset = pixelInset;
	}
	public virtual void Update()
	{
		for( int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// Every current touch is checked separately, so any finger over the button counts.
			if( (touch.phase == TouchPhase.Began) && (GetComponent<GUITexture>().HitTest(touch.position)) && (flag) )
			{
				GetComponent<GUITexture>().texture = buttonTexture;
				source.Play();
			}
			if( (touch.phase == TouchPhase.Stationary) && (GetComponent<GUITexture>().HitTest(touch.position)) && (flag) )
			{
				GetComponent<GUITexture>().texture = buttonTexture2;
			}
			// The normal texture is reset before the scene load is requested; teen just counts
			// releases.
			if( (touch.phase == TouchPhase.Ended) && (GetComponent<GUITexture>().HitTest(touch.position)) && (flag) )
			{
				teen++;
				GetComponent<GUITexture>().texture = buttonTexture;
				Application.LoadLevel("LevelMenu");
			}
		}
	}
}
