/*
 * Full-height side panel texture that shows and hides together with the refresh button. It listens
 * for "Refresh" to toggle visibility and for "invisible" to force itself hidden.
 */
using UnityEngine;
using System;

[Serializable]
public class SideBar : MonoBehaviour
{
	private int Play;
	public Texture2D Tex;
	
	
	public void Start () 
	{
		// Hidden at start, so the first "Refresh" makes it visible.
		guiTexture.enabled=false;
		guiTexture.texture=Tex;
		TexturePosition();
		
		NotificationCenter.DefaultCenter().AddObserver(this,"Refresh");
		NotificationCenter.DefaultCenter().AddObserver(this,"invisible");
	
	}
	
	
	public void Refresh()
	{
		if(guiTexture.enabled == false)
		{
			guiTexture.enabled=true;
		}
		
		else
		{
			guiTexture.enabled=false;
		}
	}
	
	
	public void invisible()
	{
		guiTexture.enabled = false;
	}
	
	
	//Set Texture Position
	public void TexturePosition()
	{
		int xpos;
		int ypos;
		
		xpos=0;
		Rect temp= guiTexture.pixelInset;
		temp.x=xpos;
		guiTexture.pixelInset =temp;
		
		ypos=0;
		Rect temp1= guiTexture.pixelInset;
		temp1.y=ypos;
		guiTexture.pixelInset =temp1;
		
		// Integer math, e.g. width 1136 gives 11 * 30 = 330 pixels wide. The height is the whole
		// screen from the bottom-left corner.
		int width = (Screen.width/100)*30;
		Rect temp2= guiTexture.pixelInset;
		temp2.width =width;
		guiTexture.pixelInset =temp2;
		
		int height = (Screen.height);
		Rect temp3= guiTexture.pixelInset;
		temp3.height =height;
		guiTexture.pixelInset =temp3;
	}
	
}
