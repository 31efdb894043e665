/*
 * Shows a GUITexture from Start and places it by a pixel inset computed from the screen size. It
 * observes Refresh, which flips visibility, and invisible, which turns it on.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class BrakeVisibility : MonoBehaviour  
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

		// Screen.width/100 is integer division: on 1024 wide, x is about 7.8 and width about 97.7,
		// and on 768 high the height is about 96.6.
		var x = Screen.width/100*0.7815f;		
		var pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;

		var y = Screen.height/100*1.0417f;		
		var pixelInsetT = guiTexture.pixelInset;
		pixelInsetT.y = y;
		guiTexture.pixelInset = pixelInsetT;

	    var width = Screen.width/100*9.766f;		
		var pixelInsetW = guiTexture.pixelInset;
		pixelInsetW.width = width;
		guiTexture.pixelInset = pixelInsetW;

		var height = Screen.height/100*13.8025f;		
		var pixelInsetH = guiTexture.pixelInset;
		pixelInsetH.height = height;
		guiTexture.pixelInset = pixelInsetH;
	
	}

public void Main ()
		{
			
		}
}
