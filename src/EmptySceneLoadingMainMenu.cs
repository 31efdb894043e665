/*
 * Shows a centred image, frees unused assets, then requests the LevelMenuA scene, all within
 * Start.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class EmptySceneLoadingMainMenu : MonoBehaviour  
{

private bool   aux;
private float  pano;


public Texture2D selfImage;

   

	
public void Start () 
		{
              
		guiTexture.enabled = true;
        guiTexture.texture = selfImage;
         TexturePosition();
        Resources.UnloadUnusedAssets();

		
        Application.LoadLevel("LevelMenuA");    

		}
		public void TexturePosition ()
		{

		// These divisions use 100f, so nothing is truncated: on 1024x768 the box is 512 by about
		// 142, at x 256 and y about 313.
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

public void Main ()
		{
			
		}
}
