/*
 * A button shown by FinishedLevel, placed at the same x and width as the finish-menu button but
 * higher on screen. It stays hidden and inert until that notification sets Play. After that,
 * touches over it post DestroyiAds and play a click on Began, show the touched image on Moved, and
 * load StoreNew on Ended. No handler here hides it again after FinishedLevel.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class GetANewBike : MonoBehaviour  
{
private int click;

public Texture2D  selfImage;
public Texture2D  selfImageTouch;

//Audio
public AudioClip audioclip;
private float audioVolume = 4;
private AudioSource audioSource;

private bool Play;
      
public void Start () 
		{
		TexturePosition();
		guiTexture.enabled = false;
		guiTexture.texture = selfImage;

		audioSource =  gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        audioSource.loop = false;
        audioSource.playOnAwake = false;      
        audioSource.clip = (audioclip);
        audioSource.volume = audioVolume;

		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");

		Play = false;
     	}

public void Update ()
			{
			
			for (var i = 0; i < Input.touchCount; i++)			
				{

				var touch = Input.GetTouch (i);
											

						if (touch.phase == TouchPhase.Began)
							{

								// Each touch is checked on its own, so two touches over the button
								// in one frame each trigger this branch.
								if (guiTexture.HitTest (touch.position) && Play == true)
									{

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
									guiTexture.texture = selfImage;
									
									Application.LoadLevel("StoreNew");
									}
							}
				}
	    }

public void TexturePosition ()
	{

		var x = Screen.width/100f*23.925781f;		
		var pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;

		// On 768 high, y is 378, against 300 for the finish-menu button, which has the same 68
		// height. That leaves a gap of 10 pixels between the two.
		var y = Screen.height/100f*49.21875f;		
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
