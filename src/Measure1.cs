/*
 * Stretches the GUITexture into a full-width horizontal line near mid-screen, 0.26% of the height
 * thick.
 */
using UnityEngine;



[System.Serializable]
public class Measure1 : MonoBehaviour
{
	public virtual void  Start ()
	{
		TexturePosition();
	}
	
	public virtual void  TexturePosition ()
	{
		float x = 0;
		Rect inset = guiTexture.pixelInset;
		inset.x = x;
		guiTexture.pixelInset = inset;
		// On a 768-pixel-high screen, y = 408 and height = 2 pixels, four pixels below the 412
		// line.
		float y = Screen.height/100f*53.125f;
		inset = guiTexture.pixelInset;
		inset.y = y;
		guiTexture.pixelInset = inset;
		int width = Screen.width;
		inset = guiTexture.pixelInset;
		inset.width = width;
		guiTexture.pixelInset = inset;
		float height = Screen.height/100f*0.26041666f;
		inset = guiTexture.pixelInset;
		inset.height = height;
		guiTexture.pixelInset = inset;
	}
	
	public virtual void  Main ()
	{
	}
}
