/*
 * Sizes and places its GUITexture from the screen size once, at Start. The texture is centred
 * horizontally, 51% of the screen width wide and 13% of the height tall, with y at 80% of the
 * height.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectALevel : MonoBehaviour
{
	public virtual void  Start()
	{
		TexturePosition();
	}

	public virtual void  TexturePosition()
	{
		// Integer division truncates first. On a 1024-wide screen, 1024/100 is 10, so the width is
		// 510 and x is 512 - 255 = 257.
		int textPos1 = (Screen.width / 2) - (((Screen.width / 100) * 51) / 2);
		
		Rect position = GetComponent<GUITexture>().pixelInset;
		
		position.x = textPos1;
		
		GetComponent<GUITexture>().pixelInset = position;
		
		int textPos2 = (Screen.height / 100) * 80;
		
		Rect position2 = GetComponent<GUITexture>().pixelInset;
		
		position2.y = textPos2;
		
		GetComponent<GUITexture>().pixelInset = position2;
		
		int textPos3 = (Screen.width / 100) * 51;
		
		Rect position3 = GetComponent<GUITexture>().pixelInset;
		
		position3.width = textPos3;
		
		GetComponent<GUITexture>().pixelInset = position3;
		
		int textPos4 = (Screen.height / 100) * 13;
		
		Rect position4 = GetComponent<GUITexture>().pixelInset;
		
		position4.height = textPos4;
		
		GetComponent<GUITexture>().pixelInset = position4;
	}

	public virtual void  Main()
	{
	}
}
