/*
 * Sizes and places this GUITexture once, in Start, from screen percentages, with y at 48 percent
 * of the height.
 */
using UnityEngine;

[System.Serializable]
public class ChooseDriverGui : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start() {
			TexturePosition();
		}
	
		
		public virtual void TexturePosition()
		{
			float Xgui = Screen.width / 100 * 1.85f;
			// At 720 high, 720 / 100 = 7, so y is 336 and the height is 84; the remainder is
			// dropped.
			float Ygui = Screen.height / 100 * 48;
			int Wgui = Screen.width / 100 * 23;
			int Hgui = Screen.height / 100 *12;
			
		
			
			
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
