/*
 * Keeps a GUITexture shown from Start and sizes and places it by a pixel inset derived from the
 * screen size. It observes the Refresh and invisible notifications: Refresh flips the texture
 * between shown and hidden, while invisible turns it on. TexturePosition runs only once, in Start,
 * so a later resolution change leaves the inset as it was.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class AcceleratorVisibility : MonoBehaviour  
{


public void Start () 
		{
		guiTexture.enabled = true;

		 TexturePosition();	

		     NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
             NotificationCenter.DefaultCenter().AddObserver(this, "invisible");

		}


				
public void Refresh()
					{

					if (guiTexture.enabled == false)
						{
					 	guiTexture.enabled = true; 
						}
					else
						{
					    guiTexture.enabled = false;
						} 


					}

public void invisible()
					{
					guiTexture.enabled = true;
					}

public void TexturePosition ()
	{

		// Right edge minus width minus a margin. Screen.width / 100 is integer division: on 1024
		// wide, x = 1024 - 97.66 - 7.815, about 918.5.
		var x = Screen.width - Screen.width/100*9.766f - Screen.width/100*0.7815f;		
		var pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;

		// This is integer division again: on 768 high, 768/100 is 7, so y is about 7.3 and the
		// height below is about 145.8.
		var y = Screen.height/100*1.0417f;		
		var pixelInsetT = guiTexture.pixelInset;
		pixelInsetT.y = y;
		guiTexture.pixelInset = pixelInsetT;

	    var width = Screen.width/100*9.766f;		
		var pixelInsetW = guiTexture.pixelInset;
		pixelInsetW.width = width;
		guiTexture.pixelInset = pixelInsetW;

		var height = Screen.height/100*20.834f;		
		var pixelInsetH = guiTexture.pixelInset;
		pixelInsetH.height = height;
		guiTexture.pixelInset = pixelInsetH;
	
	}

public void Main ()
		{
			
		}
}
