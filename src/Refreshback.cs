/*
 * Refresh button drawn as a GUITexture in the lower left, hidden until a "Refresh" notification
 * toggles it on. Start hides it, registers for "Refresh" and "invisible", adds a click AudioSource
 * and sizes the texture to the screen. Update then handles touches, but only while Active is set
 * by Refresh. A touch that starts on the button posts "DestroyiAds" and plays the click. Holding
 * it shows the pressed texture. Releasing it loads "MainEmptyScene".
 */
using UnityEngine;
using System;

[Serializable]
[RequireComponent(typeof(GUITexture))]

public class Refreshback : MonoBehaviour
{
	/// <summary>
	/// Gate for touch handling; only Refresh sets it true, and Refresh, invisible or a completed
	/// tap clear it.
	/// </summary>
	private bool Active;
	private int AdCounter;
	public Texture2D RefreshON;
	public Texture2D RefreshOFF;
	public AudioClip BTClicksound;
	private float Volume;
	private AudioSource BTClick;
	private int Choice;
	
	public Refreshback()
	{
		Volume=1f;
	}
	
	public void Start () 
	{
		guiTexture.enabled=false;
		guiTexture.texture=RefreshON;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this,"invisible");
		
		// The click source is created at runtime, so the clip assigned in the Inspector must be
		// set before Start runs.
		BTClick =(AudioSource) gameObject.AddComponent(typeof(AudioSource));
		BTClick.loop=false;
		BTClick.playOnAwake=false;
		BTClick.clip = BTClicksound;
		BTClick.volume=Volume;
		
		TexturePosition();
		
		Active=false;
	}
	
	
	public void Update () 
	{
		for(var i=0;i < Input.touchCount;++i)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				if(guiTexture.HitTest(Input.GetTouch(i).position))
				{
					if(Active == true)
					{
						NotificationCenter.DefaultCenter().PostNotification(this,"DestroyiAds");
						guiTexture.texture=RefreshON;
						BTClick.Play();
					}
				}
			}
				
			// A held touch swaps to the pressed texture; Began and Ended both set it back to
			// RefreshON.
			if(Input.GetTouch(i).phase == TouchPhase.Stationary)
			{
				if(guiTexture.HitTest(Input.GetTouch(i).position))
				{
					if(Active == true)
					{
						guiTexture.texture=RefreshOFF;
					}
				}
			}
			
			if(Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				if(guiTexture.HitTest(Input.GetTouch(i).position))
				{
					if(Active == true)
					{
						// Counted once per completed tap.
						AdCounter++;
						Active =false;
						
						guiTexture.texture=RefreshON;
						Application.LoadLevel("MainEmptyScene");
					}
				}
			}
		}
		
	}
	
	public void Refresh()
	{
		
		// Each "Refresh" flips visibility, and Active follows it, so two notifications in a row
		// hide the button again.
		if(guiTexture.enabled == false)
		{
			guiTexture.enabled=true;
			Active=true;
		}
		
		else
		{
			guiTexture.enabled=false;
			Active=false;
		}
	}
	
	
	public void invisible()
	{
		guiTexture.enabled = false;
		Active=false;
	}
	
	public void TexturePosition()
	{
		
		float xpos;
		float ypos;
		
		// Screen.width/100 is integer division before the float multiply, e.g. width 1136 gives 11
		// * 3.907 = 42.977 pixels.
		xpos=(Screen.width/100)*3.907f;
		Rect temp= guiTexture.pixelInset;
		temp.x=xpos;
		guiTexture.pixelInset =temp;
		
		ypos=(Screen.height/100)*16f;
		Rect temp1= guiTexture.pixelInset;
		temp1.y=ypos;
		guiTexture.pixelInset =temp1;
		
		float width = (Screen.width/100)*21.9728f;
		Rect temp2= guiTexture.pixelInset;
		temp2.width =width;
		guiTexture.pixelInset =temp2;
		
		float height = (Screen.height/100)*8.985f;
		Rect temp3= guiTexture.pixelInset;
		temp3.height =height;
		guiTexture.pixelInset =temp3;
	}
	
			
}
