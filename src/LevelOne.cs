/*
 * Turns a GUITexture into a tap target. Start gives the inset zero offset and the screen's full
 * width and height. Update then checks every touch; a touch that begins inside the texture bumps
 * the public tap counter, posts a "Tap" notification and loads the "LevelDemo2" scene.
 */
using System;

[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
[System.Serializable]
public class LevelOne : UnityEngine.MonoBehaviour
{
	#region Fields
	public int tap;
	#endregion
	
	#region Methods
	
	public virtual void Start()
	{
		this.TexturePosition();
	}
	
	public virtual void TexturePosition()
	{
		int _x;
        // The inset is a struct copy, so every field change is written back to the component
        // before the next read.
        UnityEngine.Rect __pixelInset = this.guiTexture.pixelInset;
		float _x1;
		__pixelInset.x = ((
		_x1 = (_x = 0)));
        UnityEngine.Rect __pixelInset1;
		this.guiTexture.pixelInset = ((
		__pixelInset1 = __pixelInset));
		int _y;
		_y = 0;
        UnityEngine.Rect __pixelInset2 = this.guiTexture.pixelInset;
		float _y1;
		__pixelInset2.y = ((
		_y1 = (_y)));
        UnityEngine.Rect __pixelInset3;
		this.guiTexture.pixelInset = ((
		__pixelInset3 = __pixelInset2));
		int _width;
		_width = UnityEngine.Screen.width;
        UnityEngine.Rect __pixelInset4 = this.guiTexture.pixelInset;
		float _width1;
		__pixelInset4.width = ((
		_width1 = (_width)));
        UnityEngine.Rect __pixelInset5;
		this.guiTexture.pixelInset = ((
		__pixelInset5 = __pixelInset4));
		int _height;
		_height = UnityEngine.Screen.height;
        UnityEngine.Rect __pixelInset6 = this.guiTexture.pixelInset;
		float _height1;
		__pixelInset6.height = ((
		_height1 = (_height)));
        UnityEngine.Rect __pixelInset7;
		this.guiTexture.pixelInset = ((
		__pixelInset7 = __pixelInset6));
	}
	
	public virtual void Update()
	{
		for (int i = 0; i < UnityEngine.Input.touchCount; i++)
		{
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
            // Only the Began phase counts, so holding or dragging a finger does not fire again;
            // HitTest compares the touch's screen position with the texture's on-screen area.
            if ((touch.phase == UnityEngine.TouchPhase.Began) && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position))
        {
                tap = (tap + 1);
                NotificationCenter.DefaultCenter().PostNotification(this, "Tap");
                UnityEngine.Application.LoadLevel("LevelDemo2");
            }
		}
		 
	}
	
	#endregion
}
