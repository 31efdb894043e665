/*
 * A small menu button that opens an external web page when a touch is released over it. When the
 * touch begins it plays a sound and posts "DestroyiAds".
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class MainMenuFacebook : MonoBehaviour
{
	private bool GameButton=true;
	private int SelectedKey=0;
	private float GameButtonx=1.0f;
	private float GameButtony;
	public Texture2D ButtonTexture;
	public Texture2D ButtonTextTexture;
	public AudioClip KeyPressSound;
	private float KeyPressSoundVolume=4.0f;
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
		for(int i=0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			//for down
			if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && GameButton)
			{
				// The press sound and the notification fire only on the Began phase, not on drag
				// or release.
				guiTexture.texture=ButtonTexture;
				KeyPressSoundSource.Play();
				NotificationCenter.DefaultCenter().PostNotification(this,"DestroyiAds");
			}
			//for drag
			if(touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position) && GameButton)
			{
				guiTexture.texture=ButtonTextTexture;
			}
			//for up
			if((touch.phase == TouchPhase.Ended) && guiTexture.HitTest(touch.position) && GameButton)
			{
				SelectedKey++;
				guiTexture.texture=ButtonTexture;
				// The address goes to Application.OpenURL, so the platform opens the page while
				// this scene stays loaded.
				Application.OpenURL("http://social.example/pages/game-page");
			}
		}
	}
	
	public virtual void TexturePosition ()
	{
		// Screen.width and the literal 100 are both ints, so the division drops the fraction
		// before scaling. A 1280-pixel width gives 12 × 3.1 = 37.2, where dividing by 100f would
		// give 39.68.
		float leftx=(Screen.width/100)*3.1f;
		Rect rect=guiTexture.pixelInset;
		rect.x=leftx;
		guiTexture.pixelInset=rect;
		
		float topy=(Screen.height/100)*4f;
		rect=guiTexture.pixelInset;
		rect.y=topy;
		guiTexture.pixelInset=rect;
		
		float btnwidth=(Screen.width/100)*7.2f;
		rect=guiTexture.pixelInset;
		rect.width=btnwidth;
		guiTexture.pixelInset=rect;
		
		// The height step is truncated the same way: a 768-pixel screen gives 7 × 9.428572 ≈ 66.0.
		float btnheight=(Screen.height/100)*9.428572f;
		rect=guiTexture.pixelInset;
		rect.height=btnheight;
		guiTexture.pixelInset=rect;
	}
}
