/*
 * Places a GUITexture button near the top-right corner, sized as a share of the screen. A touch
 * that begins or ends over it plays a click, stores 8 under "RevmobMainLevel" and loads
 * "LevelMenu"; Update relies on the AudioSource that Start adds.
 */
using UnityEngine;



[RequireComponent (typeof(GUITexture))]
[System.Serializable]
public class CloseButton : MonoBehaviour
{
	public Texture2D buttonTexture;					
	public Texture2D buttonTextureClicked;
	
	public AudioClip audioClip;
	
	private float audioVol = 4f;
	private AudioSource audioSource;
	private bool connection;
	
	
	public virtual void Start ()
	{
		guiTexture.enabled = true;
		guiTexture.texture = buttonTexture;
		audioSource = gameObject.AddComponent (typeof(AudioSource)) as AudioSource;
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = audioClip;
		audioSource.volume = audioVol;
		TexturePosition();
	}
	
	
	
	public virtual void  Update ()
	{
		for (int i=0; i<Input.touchCount; ++i) 
		{
			{
				Touch touch = Input.GetTouch (i);
		// A touch that begins over the button and one that ends over it run the same steps, so
		// either phase alone is enough.
		if (touch.phase == TouchPhase.Began && guiTexture.HitTest (touch.position)) {
			guiTexture.texture = buttonTexture;
			audioSource.Play ();
			PlayerPrefs.SetInt("RevmobMainLevel",8);
			
        	Application.LoadLevel("LevelMenu");
			}
		
		if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) 
		{
			guiTexture.texture = buttonTexture;
			audioSource.Play ();
			PlayerPrefs.SetInt("RevmobMainLevel",8);
			
			Application.LoadLevel("LevelMenu");
			}
		}
		}
	}

	

	public virtual void  TexturePosition ()
	{
		
		// Screen.width*100f/100 equals Screen.width; on 1024x768 this gives x = 1024 - 64 = 960, y
		// = 768 - 79 = 689 and a 62 by 62 inset.
		float x = Screen.width * 100f/100 - ((Screen.width/100f) * 6.25f);
		// pixelInset is a Rect struct, so each field is changed on a copy that is then written
		// back.
		Rect inset = guiTexture.pixelInset;
		inset.x = x;
		guiTexture.pixelInset = inset;
		float y = Screen.height * 100f/100 - ((Screen.height/100f) * 10.286458f);
		inset = guiTexture.pixelInset;
		inset.y = y;
		guiTexture.pixelInset = inset;
		float width = Screen.width/100f * 6.0546875f;
		inset = guiTexture.pixelInset;
		inset.width = width;
		guiTexture.pixelInset = inset;
		float height = Screen.height/100f * 8.072917f;
		inset = guiTexture.pixelInset;
		inset.height = height;
		guiTexture.pixelInset = inset;
		
	}
	
	public virtual void  Main ()
	{
	}
}
