/*
 * In Start, centres this GUITexture horizontally, sizes it from screen percentages and sets y to
 * the screen height minus its own height.
 */
using UnityEngine;

[System.Serializable]
public class ShopGUI : MonoBehaviour
{
	
	
	// Use this for initialization
	public virtual void Start ()
		{
			TexturePosition ();
		}

	
	
	
	
	public virtual void TexturePosition ()
	{
		// At 1280 by 720, the width is 12 * 23 = 276, so x is 640 - 138 = 502; the height is 7 *
		// 11 = 77, so y is 720 - 77 = 643.
		int Xgui = Screen.width / 2 - Screen.width/100*23/2;
		int Ygui = Screen.height -  Screen.height /100*11;
		int Wgui = Screen.width/100*23;
		int Hgui = Screen.height /100 *11;
		
		
		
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
