/*
 * Draws the assigned side-bar texture as a full-height strip with a zero inset offset, about 30
 * percent of the screen wide.
 */
using UnityEngine;

[System.Serializable]
public class SideBarMenu : MonoBehaviour
{
	public Texture2D sideBarTexture;
	
	public virtual void Start ()
	{
		guiTexture.enabled = true;
		guiTexture.texture = sideBarTexture;
		TexturePosition ();
	}
	
	public virtual void TexturePosition ()
	{
		var y = 0;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = 0;
		inset = guiTexture.pixelInset;
		inset.y = y2;
		guiTexture.pixelInset = inset;
		// Integer division comes first, so a 1024 width gives 10 * 30.273438, about 302.7 pixels.
		var y3 = Screen.width / 100 * 30.273438f;
		inset = guiTexture.pixelInset;
		inset.width = y3; 
		guiTexture.pixelInset = inset;
		var y4 = Screen.height;
		inset = guiTexture.pixelInset;
		inset.height = y4; 
		guiTexture.pixelInset = inset;
	}
	
}
