/*
 * A menu button drawn with a GUITexture in the lower right part of the screen. Touching it shows
 * the normal texture and plays the select sound, holding it still shows the pressed texture, and
 * lifting the finger over it loads the LevelMenu scene. flag is set true in the constructor and
 * never cleared, so every check on it passes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BikeThreeCoolBike : MonoBehaviour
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
	public BikeThreeCoolBike()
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
		// Integer division truncates before scaling: at 1024x768, 1024/100 is 10 and 768/100 is 7,
		// giving x=520, y=63, width 480 and height 287 rather than exact percentages.
		int x = (Screen.width / 100) * 52;
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.x = x;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		int y = (Screen.height / 100) * 9;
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
			// Each touch is tested on its own, so any finger over the button can trigger it.
			if( (touch.phase == TouchPhase.Began) && (GetComponent<GUITexture>().HitTest(touch.position)) && (flag) )
			{
				GetComponent<GUITexture>().texture = buttonTexture;
				source.Play();
			}
			if( (touch.phase == TouchPhase.Stationary) && (GetComponent<GUITexture>().HitTest(touch.position)) && (flag) )
			{
				GetComponent<GUITexture>().texture = buttonTexture2;
			}
			// The normal texture is restored before the scene load is requested; teen only counts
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
