/*
 * A finish-screen button that stays hidden and inert until a FinishedLevel notification shows it
 * and sets Play. While Play is set, touches over the texture are handled by phase. Began stores 8
 * under RevmobMainLevel, posts DestroyiAds and plays the click. Moved shows the touched image.
 * Ended stores 8 again and loads LevelMenu. Nothing here hides it again, so it stays active until
 * the scene changes.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class FinishMenu : MonoBehaviour  
{

private int click;
public Texture2D  selfImage;
public Texture2D  selfImageTouch;

//Audio
public AudioClip audioclip;
private float audioVolume = 1;
private AudioSource audioSource;

private bool Play;
      
public void Start () 
		{
		guiTexture.texture = selfImage;
        TexturePosition();

		guiTexture.enabled = false;

        NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");

		audioSource =  gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        audioSource.loop = false;
        audioSource.playOnAwake = false;      
        audioSource.clip = (audioclip);
        audioSource.volume = audioVolume;

		// Play starts false, so touches are ignored until FinishedLevel arrives.
		Play = false;
     	}

public void Update ()
			{
			
			for (var i = 0; i < Input.touchCount; i++)			
				{

				var touch = Input.GetTouch (i);
											

						if (touch.phase == TouchPhase.Began)
							{

								if (guiTexture.HitTest (touch.position) && Play == true)
									{

									PlayerPrefs.SetInt("RevmobMainLevel", 8);

									NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");

									guiTexture.texture = selfImage;
									audioSource.Play();
										
									}
							}

						if (touch.phase == TouchPhase.Moved)
							{

								if (guiTexture.HitTest (touch.position) && Play == true)
									{
										
										guiTexture.texture = selfImageTouch;

									}
							} 

						if (touch.phase == TouchPhase.Ended)
							{

								if (guiTexture.HitTest (touch.position) && Play == true)
									{
									click++;

									// The value is written again on release, so it is stored even
									// when the Began branch was skipped, for example when the
									// touch started outside the texture.
									PlayerPrefs.SetInt("RevmobMainLevel", 8);
									guiTexture.texture = selfImage;
									
									Application.LoadLevel("LevelMenu");
									}
							}
				}
	    }

public void TexturePosition ()
	{

		// On 1024x768: x is about 245, y 300, width 208 and height 68.
		var x = Screen.width/100f*23.925781f;		
		var pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;

		var y = Screen.height/100f*39.0625f;		
		var pixelInsetT = guiTexture.pixelInset;
		pixelInsetT.y = y;
		guiTexture.pixelInset = pixelInsetT;

	    var width = Screen.width/100f*20.3125f;		
		var pixelInsetW = guiTexture.pixelInset;
		pixelInsetW.width = width;
		guiTexture.pixelInset = pixelInsetW;

		var height = Screen.height/100f*8.854167f;		
		var pixelInsetH = guiTexture.pixelInset;
		pixelInsetH.height = height;
		guiTexture.pixelInset = pixelInsetH;
	
	}

public void FinishedLevel()
		{
		guiTexture.enabled = true;
		Play = true;
		}

public void Main ()
		{
			
		}
}
