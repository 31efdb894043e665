/*
 * Sizes and places this GUITexture once, in Start, from screen percentages, with y at 8 percent of
 * the height.
 */
using UnityEngine;

[System.Serializable]
public class ChooseTrack : MonoBehaviour
{

	public virtual void Start ()
	{
		TexturePosition ();
	}

	
	public virtual void TexturePosition ()
	{
		float Xgui = Screen.width / 100 * 1.85f;
		float Ygui = Screen.height / 100 * 8;
		int Wgui = Screen.width / 100 * 23;
		int Hgui = Screen.height / 100 *12;

		
		
		// Rect is a struct, so pixelInset returns a copy that must be written back after each
		// edit.
		Rect pixelInset = guiTexture.pixelInset;
		
		pixelInset.x = Xgui;
		guiTexture.pixelInset = pixelInset;
		
		pixelInset.y = Ygui;
		guiTexture.pixelInset = pixelInset;
		
		pixelInset.width = Wgui;
		guiTexture.pixelInset =pixelInset;
		
		pixelInset.height = Hgui;
		guiTexture.pixelInset = pixelInset;
	}

}
