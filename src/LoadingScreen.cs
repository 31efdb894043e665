/*
 * The same centred loading image as Loading1, but Start only hides it, registers for Loading and
 * NotLoading and positions it, so nothing shows until Loading runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent(typeof(GUITexture))]

public class LoadingScreen : MonoBehaviour  
{
  
private bool            var;
private float     pbol;

public Texture2D  selfImage;



public void Start () 
				{
			    			   
				guiTexture.enabled = false;
		        guiTexture.texture = selfImage;

				NotificationCenter.DefaultCenter().AddObserver(this, "Loading");
				NotificationCenter.DefaultCenter().AddObserver(this, "NotLoading");
		    
		        TexturePosition();

				}

public IEnumerator Loading ()
					{
						
					guiTexture.enabled = true;

					var=true;

					pbol = 0;
					
					// If NotLoading hides the image early, this wait still ends in a second
					// NotLoading. If Loading is started twice, the first timer hides the image
					// before the second's five seconds are up.
					yield return new WaitForSeconds(5);

					NotLoading();

					}

public void NotLoading ()
					{

					guiTexture.enabled = false;

					pbol=0;

					var=false;

					}


public void TexturePosition ()
	{

		var x = Screen.width/2f - Screen.width/100f * 50f/2;		
		var pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;

		var y = Screen.height/2f - Screen.height/100f *18.489584f/2f;		
		var pixelInsetT = guiTexture.pixelInset;
		pixelInsetT.y = y;
		guiTexture.pixelInset = pixelInsetT;

	    var width = Screen.width/100f * 50f;		
		var pixelInsetW = guiTexture.pixelInset;
		pixelInsetW.width = width;
		guiTexture.pixelInset = pixelInsetW;

		var height = Screen.height/100f * 18.489584f;		
		var pixelInsetH = guiTexture.pixelInset;
		pixelInsetH.height = height;
		guiTexture.pixelInset = pixelInsetH;
	
	}

public void Main () {}
}
