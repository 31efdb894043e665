/*
 * Shows the driver picture that matches the number carried by each DriverSelected notification.
 * Start first sizes and places this GUITexture from screen percentages. Values 1 to 4 pick
 * driverTexture1 to driverTexture4; any other number leaves the current texture in place.
 */
using UnityEngine;

[System.Serializable]
public class DifferentDrivers : MonoBehaviour
{
	public Texture2D driverTexture1;
	public Texture2D driverTexture2;
	public Texture2D driverTexture3;
	public Texture2D driverTexture4;
	
	private int _textBool;

	// Use this for initialization
	public virtual void Start ()
	{
		TexturePosition ();
		NotificationCenter.DefaultCenter().AddObserver(this,"DriverSelected");
	}

	public virtual void DriverSelected (Notification nc)
	{
		// nc.data must hold a boxed int; any other type makes this cast throw.
		_textBool = (int)nc.data;



		if (_textBool == 1) {

			guiTexture.texture = driverTexture1;

		}
		if (_textBool == 2) {
			guiTexture.texture = driverTexture2;

		}
		if (_textBool == 3) {
			guiTexture.texture = driverTexture3;
			
		}
		if (_textBool == 4) {
			guiTexture.texture = driverTexture4;
			
		}

	}



	public virtual void TexturePosition ()
	{
		// x is 1 percent of the width in whole pixels, for example 19 at 1920 wide.
		int Xgui = Screen.width / 100;
		int Ygui = Screen.height / 100 * 40;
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
