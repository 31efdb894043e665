/*
 * A menu button that loads the "HowToPlayMainA" scene when a touch is released over it. It plays a
 * sound on press and posts "DestroyiAds" on press and drag.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class MainMenuHowToplay : MonoBehaviour
{
	private bool GameButton=true;
	private int SelectedKey=0;
	private float GameButtonx=1.0f;
	private float GameButtony;
	public Texture2D ButtonTexture;
	public Texture2D ButtonTextTexture;
	public AudioClip KeyPressSound;
	private float KeyPressSoundVolume=1.0f;
	private AudioSource KeyPressSoundSource;
	
	//Use this for initialization
	public virtual void Start ()
	{
		guiTexture.enabled=true;
		guiTexture.texture=ButtonTexture;
		KeyPressSoundSource=gameObject.AddComponent<AudioSource>();
		KeyPressSoundSource.loop=false;
		KeyPressSoundSource.playOnAwake=false;
		KeyPressSoundSource.clip=KeyPressSound;
		KeyPressSoundSource.volume=KeyPressSoundVolume;
		
		TexturePosition();
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Every touch is checked separately, so any finger ending over the button triggers the
		// load.
		for(int i=0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			//for down
			if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && GameButton)
			{
				guiTexture.texture=ButtonTexture;
				KeyPressSoundSource.Play();
				// The notification is posted on Began and Moved but not on the release that
				// changes the scene.
				NotificationCenter.DefaultCenter().PostNotification(this,"DestroyiAds");
			}
			//for drag
			if(touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position) && GameButton)
			{
				guiTexture.texture=ButtonTextTexture;
				NotificationCenter.DefaultCenter().PostNotification(this,"DestroyiAds");
			}
			//for up
			if((touch.phase == TouchPhase.Ended) && guiTexture.HitTest(touch.position) && GameButton)
			{
				SelectedKey++;
				guiTexture.texture=ButtonTexture;
				// The scene is loaded by name, so a scene called HowToPlayMainA must be in the
				// build settings.
				Application.LoadLevel("HowToPlayMainA");
			}
		}
	}
	
	public virtual void TexturePosition ()
	{
		float leftx=(Screen.width/100f)*3.90625f;
		Rect rect=guiTexture.pixelInset;
		rect.x=leftx;
		guiTexture.pixelInset=rect;
		
		// It shares x, width and height with the other left-column buttons. At 37.8% of height, a
		// 768-pixel screen gives y ≈ 290.3.
		float topy=(Screen.height/100f)*37.8f;
		rect=guiTexture.pixelInset;
		rect.y=topy;
		guiTexture.pixelInset=rect;
		
		float btnwidth=(Screen.width/100f)*21.972656f;
		rect=guiTexture.pixelInset;
		rect.width=btnwidth;
		guiTexture.pixelInset=rect;
		
		float btnheight=(Screen.height/100f)*8.984375f;
		rect=guiTexture.pixelInset;
		rect.height=btnheight;
		guiTexture.pixelInset=rect;
	}
}
