/*
 * Places this object's GUITexture once, when Start calls TexturePosition. That method sets the
 * pixel inset from percentages of the current screen size, so the rect follows the resolution.
 */
using UnityEngine;

[System.Serializable]
public class JSHideTexture : MonoBehaviour {

	
	public virtual void Start ()
	{
		TexturePosition();
	}
	
	#region TEXTURE
	public virtual void TexturePosition()
	{
		// On a 1024x768 screen: x = -22, y = 680, width 270, height 69. Each field is set on a
		// copy of the pixelInset struct, which is then written back.
		float MyX = Screen.width/100f * (-2.1484375f);
		
		Rect pixelInset = GetComponent<GUITexture>().pixelInset; pixelInset.x = (MyX); GetComponent<GUITexture>().pixelInset = pixelInset;

		
		float MyY = (Screen.height /100f*88.541664f);
		Rect pixelInset1 = GetComponent<GUITexture>().pixelInset; pixelInset1.y = (MyY); GetComponent<GUITexture>().pixelInset = pixelInset1;
		
		float myW = (Screen.width/100f)*26.367188f;	
		Rect pixelInset2 = GetComponent<GUITexture>().pixelInset; pixelInset2.width = (myW); GetComponent<GUITexture>().pixelInset = pixelInset2; 
		
		float myH = (Screen.height/100f)*8.984375f;		
		Rect pixelInset3 = GetComponent<GUITexture>().pixelInset; pixelInset3.height = (myH); GetComponent<GUITexture>().pixelInset = pixelInset3; 
	}
	#endregion 
}
