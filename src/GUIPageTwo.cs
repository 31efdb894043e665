/*
 * Shows pageTexture on this object's GUITexture stretched over the whole screen; Start enables and
 * assigns the texture, then TexturePosition sets the pixel inset from the current screen size.
 */
using UnityEngine;

[System.Serializable]

public class GUIPageTwo : MonoBehaviour {
	
	public Texture2D pageTexture;
	
	private bool isShown;
	
	// Use this for initialization
	public void Start () {
		
		guiTexture.enabled = true;
		
		guiTexture.texture = pageTexture;
		
       TexturePosition ();
		
		isShown = true;
	
	}
	
	/**
	 * Corrects the old guiTexture.x while changing between different screen ratios 
	 */
	
	
	public void TexturePosition () {
				
		float xTex = 0;
		// Rect is a struct and pixelInset hands back a copy, so every edit must be assigned back
		// to take effect.
		Rect inset = guiTexture.pixelInset;
			inset.x = xTex;
			guiTexture.pixelInset = inset;
		
		float yTex = 0;
		inset = guiTexture.pixelInset;
			inset.y = yTex;
			guiTexture.pixelInset = inset;
		
		int widthTex = Screen.width;
		inset = guiTexture.pixelInset;
			inset.width = widthTex;
			guiTexture.pixelInset = inset;
		
		int heightTex = Screen.height;
		inset = guiTexture.pixelInset;
			inset.height = heightTex;
			guiTexture.pixelInset = inset; 
	
	}
}
