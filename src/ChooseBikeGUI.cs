/*
 * Sizes and places this GUITexture once, in Start, from percentages of the screen.
 */
using UnityEngine;

[System.Serializable]
public class ChooseBikeGUI : MonoBehaviour
{
	

	// Use this for initialization
	public virtual void Start ()
		{
			TexturePosition ();
		}


		
	public virtual void TexturePosition ()
	{
		// Screen.width / 100 is integer division and runs first. At 1280 wide it gives 12, so x is
		// 12 * 1.85 = 22.2 and the width is 12 * 23 = 276.
		float Xgui = Screen.width / 100 * 1.85f;
		float Ygui = Screen.height / 100 * 80;
		int Wgui = Screen.width / 100 * 23;
		int Hgui = Screen.height / 100 * 12;

			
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
