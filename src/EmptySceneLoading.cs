/*
 * Shows a loading image sized to the screen and hands off straight away to the "StoreNew2" scene.
 * Start turns on the required GUITexture and assigns the inspector texture. It sizes the texture
 * through TexturePosition, unloads unused assets and only then requests the scene load, so the
 * image is in place while the load runs.
 */
using System;

[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
[System.Serializable]
public class EmptySceneLoading : UnityEngine.MonoBehaviour
{
	#region Fields
	private bool hasLoaded;
	private float loadTimer;
    public UnityEngine.Texture2D simpleLoading;
	#endregion
	
	#region Methods
	
	public virtual void Start()
	{
        ((UnityEngine.Behaviour)this.guiTexture).enabled = true;
        this.guiTexture.texture = this.simpleLoading;
		this.TexturePosition();
		UnityEngine.Resources.UnloadUnusedAssets();
		UnityEngine.Application.LoadLevel("StoreNew2");
	}
	 
	
	/// <summary>
	/// Builds an inset half the screen wide and 18.489584% of its height whose centre sits at half
	/// the screen's width and height; for 1136x640 that gives x 284, width 568, height about 118.3
	/// and y about 260.8.
	/// </summary>
	public virtual void TexturePosition()
	{
		float _x;
        // pixelInset hands back a struct copy, so each field is changed on a local Rect and
        // assigned back; editing the copy alone would leave the texture where it was.
        UnityEngine.Rect __pixelInset = this.guiTexture.pixelInset;
		float _x1;
		__pixelInset.x = ((
		_x1 = (_x = (UnityEngine.Screen.width / 2f) - UnityEngine.Screen.width / 100f * 50 / 2)));
        UnityEngine.Rect __pixelInset1;
		this.guiTexture.pixelInset = ((
		__pixelInset1 = __pixelInset));
		float _y;
		_y = (UnityEngine.Screen.height / 2f) - UnityEngine.Screen.height / 100f * 18.489584f / 2f;
        UnityEngine.Rect __pixelInset2 = this.guiTexture.pixelInset;
		float _y1;
		__pixelInset2.y = ((
		_y1 = (_y)));
        UnityEngine.Rect __pixelInset3;
		this.guiTexture.pixelInset = ((
		__pixelInset3 = __pixelInset2));
		float _width;
		_width = UnityEngine.Screen.width / 100f * 50;
        UnityEngine.Rect __pixelInset4 = this.guiTexture.pixelInset;
		float _width1;
		__pixelInset4.width = ((
		_width1 = (_width)));
        UnityEngine.Rect __pixelInset5;
		this.guiTexture.pixelInset = ((
		__pixelInset5 = __pixelInset4));
		float _height;
		_height = UnityEngine.Screen.height / 100f * 18.489584f;
        UnityEngine.Rect __pixelInset6 = this.guiTexture.pixelInset;
		float _height1;
		__pixelInset6.height = ((
		_height1 = (_height)));
        UnityEngine.Rect __pixelInset7;
		this.guiTexture.pixelInset = ((
		__pixelInset7 = __pixelInset6));
	}

    #endregion
}
