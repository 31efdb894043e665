/*
 * Stretches its GUITexture over the whole screen with a zero inset offset when it starts, keeping
 * whatever texture is already assigned.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class MenuBackground : MonoBehaviour
{
	public virtual void Start ()
	{
		guiTexture.enabled = true;
		TexturePosition ();
	}
	
	public virtual void TexturePosition ()
	{
		// pixelInset returns a Rect copy, so each change is written back to take effect.
		var inset = guiTexture.pixelInset;
		inset.x = 0;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = 0;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width; 
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = Screen.height; 
		guiTexture.pixelInset = inset;
	}
	
}
