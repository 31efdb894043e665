/*
 * Shows pageTexture on this object's GUITexture across the whole screen: Start enables and assigns
 * the texture, stretches its pixel inset to the current screen size and stores 8 under a
 * PlayerPrefs key.
 */
using UnityEngine;

[System.Serializable]

public class GUIPageOne : MonoBehaviour {
	
	public Texture2D pageTexture;
	
	private bool isShown;
	
	// Use this for initialization
	public void Start () {
		
		guiTexture.enabled = true;
		
		guiTexture.texture = pageTexture;
		
       TexturePosition ();
		
		isShown = true;
		
		PlayerPrefs.SetInt("RevmobMainLevel", 8);
	
	}
	
	/**
	 * Corrects the old guiTexture.x while changing between different screen ratios 
	 */
	
	
	public void TexturePosition () {
				
		// pixelInset returns a Rect copy, so each field is changed on a local and written back;
		// without the reassignment the texture would not move.
		float xTex = 0;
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
		
		// On a 1024 by 768 screen the inset ends as x 0, y 0, width 1024, height 768.
		int heightTex = Screen.height;
		inset = guiTexture.pixelInset;
			inset.height = heightTex;
			guiTexture.pixelInset = inset; 
	
	}
}
