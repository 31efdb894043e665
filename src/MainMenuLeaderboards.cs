/*
 * A menu button that posts the "Leaderboard" notification when a touch is released over it, the
 * same name MainMenuAchievements registers for in Start. It loads no scene and makes no service
 * calls itself.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class MainMenuLeaderboards : MonoBehaviour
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
		for(int i=0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			//for down
			if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && GameButton)
			{
				guiTexture.texture=ButtonTexture;
				// Only the press plays the sound, and the drag swaps to the pressed texture.
				KeyPressSoundSource.Play();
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
				// The button's whole effect comes from whatever has registered for this name, such
				// as MainMenuAchievements.
				NotificationCenter.DefaultCenter().PostNotification(this,"Leaderboard");
				guiTexture.texture=ButtonTexture;
			}
		}
	}
	
	public virtual void TexturePosition ()
	{
		float leftx=(Screen.width/100f)*3.90625f;
		Rect rect=guiTexture.pixelInset;
		rect.x=leftx;
		guiTexture.pixelInset=rect;
		
		// At 50.9% of height, a 768-pixel screen gives y ≈ 390.9, placing this button between the
		// how-to-play (37.8%) and achievements (64%) rows.
		float topy=(Screen.height/100f)*50.9f;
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
