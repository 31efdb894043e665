/*
 * Shows a loading image and then loads the scene for the track number stored in PlayerPrefs. Start
 * enables the required GUITexture, sets its texture and layout, and sets the physics step to 0.03
 * seconds. It frees unused assets and finally calls LoadScene, which turns the saved
 * "TrackSelected" number into a scene name. The branch ladder covers every integer, so one load
 * request is always made.
 */
using System;

[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
[System.Serializable]
public class MainEmptySceneLoading : UnityEngine.MonoBehaviour
{
	#region Fields
	/// <summary>
	/// Holds the saved track number; only LoadScene reads it.
	/// </summary>
	private int trackSelected;

    public UnityEngine.Texture2D simpleLoading;
	#endregion
	
	#region Methods

	public virtual void Start()
	{
		((UnityEngine.Behaviour)this.guiTexture).enabled = true;
		// The inspector texture is swapped in before positioning, so the image is set up before
		// the load request goes out.
		this.guiTexture.texture = this.simpleLoading;
		TexturePosition();
		// fixedDeltaTime is a global setting, so the 0.03 second physics step set here carries
		// into the loaded track.
		UnityEngine.Time.fixedDeltaTime = 0.03f;
		UnityEngine.Resources.UnloadUnusedAssets();
		// LoadScene runs last so the image and asset cleanup are done before the scene change is
		// requested.
		this.LoadScene();
	}

	/// <summary>
	/// Builds an inset half the screen wide and 18.489584% of its height, centred on the screen
	/// midpoint; at 1024x768 that gives x 256, width 512, height about 142 and y about 313.
	/// </summary>
	public virtual void TexturePosition()
	{
		float _x;
		// Each Rect is read, changed and assigned back because pixelInset returns a copy; doing x,
		// y, width and height in turn lets each step start from the previous write.
		UnityEngine.Rect __pixelInset = this.guiTexture.pixelInset;
		float _x1;
		__pixelInset.x = ((_x1 = _x = (UnityEngine.Screen.width / 2f) - UnityEngine.Screen.width / 100f * 50f / 2));
		UnityEngine.Rect __pixelInset1;
		this.guiTexture.pixelInset = ((__pixelInset1 = __pixelInset));
		float _y;
		_y = (UnityEngine.Screen.height / 2f) - UnityEngine.Screen.height / 100f * 18.489584f / 2f;
		UnityEngine.Rect __pixelInset2 = this.guiTexture.pixelInset;
		float _y1;
		__pixelInset2.y = ((_y1 = _y));
		UnityEngine.Rect __pixelInset3;
		this.guiTexture.pixelInset = ((__pixelInset3 = __pixelInset2));
		float _width;
		_width = UnityEngine.Screen.width / 100f * 50f;
		UnityEngine.Rect __pixelInset4 = this.guiTexture.pixelInset;
		float _width1;
		__pixelInset4.width = ((_width1 = _width));
		UnityEngine.Rect __pixelInset5;
		this.guiTexture.pixelInset = ((__pixelInset5 = __pixelInset4));
		float _height;
		_height = UnityEngine.Screen.height / 100f * 18.489584f;
		UnityEngine.Rect __pixelInset6 = this.guiTexture.pixelInset;
		float _height1;
		__pixelInset6.height = ((_height1 = _height));
		UnityEngine.Rect __pixelInset7;
		this.guiTexture.pixelInset = ((__pixelInset7 = __pixelInset6));
	}
	
	public virtual void LoadScene()
	{
        // A missing key reads as 0, so with nothing saved the first branch runs and loads "ONE".
        this.trackSelected = UnityEngine.PlayerPrefs.GetInt("TrackSelected");
        // Zero and negative values share this branch with 1.
        if ((this.trackSelected <= 1))
        {
            UnityEngine.Application.LoadLevel("ONE");
        }
        else if ((this.trackSelected == 2))
        {
            // Values 2 to 30 each map to one scene, and each string must match a scene name in the
            // build exactly, spelling included.
            UnityEngine.Application.LoadLevel("TWO");
        }
        else if ((this.trackSelected == 3))
        {
            UnityEngine.Application.LoadLevel("THREE");
        }
        else if ((this.trackSelected == 4))
        {
            UnityEngine.Application.LoadLevel("FOUR");
        }
        else if ((this.trackSelected == 5))
        {
            UnityEngine.Application.LoadLevel("FIVE");
        }
        else if ((this.trackSelected == 6))
        {
            UnityEngine.Application.LoadLevel("SIX");
        }
        else if ((this.trackSelected == 7))
        {
            UnityEngine.Application.LoadLevel("SEVEN");
        }
        else if ((this.trackSelected == 8))
        {
            UnityEngine.Application.LoadLevel("EIGHT");
        }
        else if ((this.trackSelected == 9))
        {
            UnityEngine.Application.LoadLevel("NINE");
        }
        else if ((this.trackSelected == 10))
        {
            // From ten on the names are English number words run together, so 21 loads
            // "TWENTYONE".
            UnityEngine.Application.LoadLevel("TEN");
        }
        else if ((this.trackSelected == 11))
        {
            UnityEngine.Application.LoadLevel("ELEVEN");
        }
        else if ((this.trackSelected == 12))
        {
            UnityEngine.Application.LoadLevel("TWELVE");
        }
        else if ((this.trackSelected == 13))
        {
            UnityEngine.Application.LoadLevel("THIRTEEN");
        }
        else if ((this.trackSelected == 14))
        {
            UnityEngine.Application.LoadLevel("FOURTEEN");
        }
        else if ((this.trackSelected == 15))
        {
            UnityEngine.Application.LoadLevel("FIFTEEN");
        }
        else if ((this.trackSelected == 16))
        {
            UnityEngine.Application.LoadLevel("SIXTEEN");
        }
        else if ((this.trackSelected == 17))
        {
            UnityEngine.Application.LoadLevel("SEVENTEEN");
        }
        else if ((this.trackSelected == 18))
        {
            UnityEngine.Application.LoadLevel("EIGHTEEN");
        }
        else if ((this.trackSelected == 19))
        {
            UnityEngine.Application.LoadLevel("NINTEEN");
        }
        else if ((this.trackSelected == 20))
        {
            UnityEngine.Application.LoadLevel("TWENTY");
        }
        else if ((this.trackSelected == 21))
        {
            UnityEngine.Application.LoadLevel("TWENTYONE");
        }
        else if ((this.trackSelected == 22))
        {
            UnityEngine.Application.LoadLevel("TWENTYTWO");
        }
        else if ((this.trackSelected == 23))
        {
            UnityEngine.Application.LoadLevel("TWENTYTHREE");
        }
        else if ((this.trackSelected == 24))
        {
            UnityEngine.Application.LoadLevel("TWENTYFOUR");
        }
        else if ((this.trackSelected == 25))
        {
            UnityEngine.Application.LoadLevel("TWENTYFIVE");
        }
        else if ((this.trackSelected == 26))
        {
            UnityEngine.Application.LoadLevel("TWENTYSIX");
        }
        else if ((this.trackSelected == 27))
        {
            UnityEngine.Application.LoadLevel("TWENTYSEVEN");
        }
        else if ((this.trackSelected == 28))
        {
            UnityEngine.Application.LoadLevel("TWENTYEIGHT");
        }
        else if ((this.trackSelected == 29))
        {
            UnityEngine.Application.LoadLevel("TWENTYNINE");
        }
        else if ((this.trackSelected == 30))
        {
            UnityEngine.Application.LoadLevel("THIRTY");
        }
        else if ((this.trackSelected > 30))
        {
            // Anything above 30 goes to the "StoreNew" scene instead of a track.
            UnityEngine.Application.LoadLevel("StoreNew");
        }
    }
	#endregion
	
}
