/*
 * A centred loading image that shows itself once as the scene starts. Start runs as a coroutine:
 * it registers for Loading and NotLoading, then starts the Loading coroutine, which turns the
 * image on. It hides the image again after three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent(typeof(GUITexture))]

public class Loading1 : MonoBehaviour  
{
  
private bool         var;
private float     pbol;

public Texture2D  selfImage;



public IEnumerator Start () 
				{
			    			   
				guiTexture.enabled = false;
		        guiTexture.texture = selfImage;

				NotificationCenter.DefaultCenter().AddObserver(this, "Loading");
				NotificationCenter.DefaultCenter().AddObserver(this, "NotLoading");
		    
		        TexturePosition();

		        StartCoroutine(Loading());

				// This three-second wait finishes first, so the image is hidden at about three
				// seconds. The five-second wait inside Loading then calls NotLoading again, which
				// only repeats the hide.
				yield return new WaitForSeconds(3);

				NotLoading();
				}

public IEnumerator Loading ()
					{
						
					guiTexture.enabled = true;

					var=true;

					pbol = 0;
					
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
