/*
 * Shows one of four images for the selected bike. Start sizes the texture and subscribes to the
 * "BikeSelected" notification, and each notification's data, converted to an int, picks the image.
 */
using UnityEngine;

[System.Serializable] 

public class BikeEnginepower : MonoBehaviour {
	
	public Texture2D one;
	public Texture2D two;
	public Texture2D three;
	public Texture2D four;
	
	int BikeCurrent = 0;

	public virtual void  Start (){
		
		TexturePosition();
		NotificationCenter.DefaultCenter().AddObserver(this, "BikeSelected"); 
		
	}

	public virtual void  BikeSelected ( Notification a ){
		
		// Null data converts to 0, and any value outside 1 to 4 leaves the current texture
		// unchanged.
		BikeCurrent = System.Convert.ToInt32(a.data);

		if(BikeCurrent == 1)
				guiTexture.texture = one;
		
		if(BikeCurrent == 2)
				guiTexture.texture = two;
		
		if(BikeCurrent == 3)
				guiTexture.texture = three;
	
		if(BikeCurrent == 4)
				guiTexture.texture = four;
		
		
	}
	
	public virtual void  TexturePosition (){
		
		// With integer division, a 1280x720 screen gives x 48, y 497, width 276 and height 84.
		var Width_Calculation = Screen.width/100*4;
    	guiTexture.pixelInset = new Rect(Width_Calculation, guiTexture.pixelInset.y, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
    	
	    var Height_Calculation = Screen.height/100*71;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, Height_Calculation, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
		
		var Scale_Y = Screen.width/100*23;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, Scale_Y, guiTexture.pixelInset.height);
    	
	    var Scale_X = Screen.height/100*12;
    	guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, Scale_X);

	}
}
