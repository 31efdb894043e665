/*
 * A GUITexture button, hidden at start, that opens the StoreNew scene. Refresh toggles it between
 * shown-and-active and hidden-and-inactive, and invisible hides and deactivates it. The Play flag
 * carries that state to Update. While Play is set, each touch over the texture is handled by
 * phase: on Began it posts DestroyiAds and plays its click sound, on Moved it shows the pressed
 * image, and on Ended it restores normal time and loads the store.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class BikesGuiVisibility : MonoBehaviour  
{

/// <summary>
/// Gates all touch handling. It stays false until a Refresh turns the button on, and it is cleared
/// by invisible or by the next Refresh.
/// </summary>
private bool Play;
private float volume = 1;
private int click;
private float fade;

//Images

public Texture2D  selfImage;
public Texture2D  selfImageOn;


//Audio
public AudioClip audioclip;
private float audioVolume = 1;
private AudioSource audioSource;
      

public void Start () 
		{
		 guiTexture.enabled = false;			
		 guiTexture.texture = selfImage;

         NotificationCenter.DefaultCenter().AddObserver(this, "Refresh");
         NotificationCenter.DefaultCenter().AddObserver(this, "invisible");

		 // Refresh is only observed after this Start registers for it, so Play cannot become true
		 // before this AudioSource exists for the touch handler to play.
		 audioSource =  gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
         audioSource.loop = false;
         audioSource.playOnAwake = false;      
         audioSource.clip = (audioclip);
         audioSource.volume = audioVolume;
					 
		 TexturePosition();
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

		                                     NotificationCenter.DefaultCenter().PostNotification(this, "DestroyiAds");

									        guiTexture.texture = selfImage;
									        audioSource.Play();
											}
							
							}

						if (touch.phase == TouchPhase.Moved)
							{

								if (guiTexture.HitTest (touch.position) && Play == true)
									{
										guiTexture.texture = selfImageOn;
									}
							} 

						if (touch.phase == TouchPhase.Ended)
							{

								if (guiTexture.HitTest (touch.position) && Play == true)
									{
									click++;
									// Time.timeScale is global and persists across scene loads, so
									// it is reset to 1 before leaving.
									Time.timeScale = 1;
									guiTexture.texture = selfImage;
									Application.LoadLevel("StoreNew");
									}
							}
				}
	    }
				
public void Refresh()
					{
					if (guiTexture.enabled == false)
						{
						guiTexture.enabled = true;
						Play = true;            
				        }
					else
						{
			     		guiTexture.enabled = false;
					    Play = false;
						}
					}

public void invisible()
							{
							guiTexture.enabled = false;
							Play = false;
							}

public void TexturePosition ()
	{

		var x = Screen.width/100*3.907f;		
		var pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		guiTexture.pixelInset = pixelInset;

		// Top left corner. Screen.height / 100 is integer division: on 768 high, y is about 565
		// and height about 63.
		var y = Screen.height/100*80.7295f;		
		var pixelInsetT = guiTexture.pixelInset;
		pixelInsetT.y = y;
		guiTexture.pixelInset = pixelInsetT;

	    // On 1024 wide, 1024/100 is 10, which gives a width of about 219.7 and an x above of about
	    // 39.1.
	    var width = Screen.width/100*21.9728f;		
		var pixelInsetW = guiTexture.pixelInset;
		pixelInsetW.width = width;
		guiTexture.pixelInset = pixelInsetW;

		var height = Screen.height/100*8.985f;		
		var pixelInsetH = guiTexture.pixelInset;
		pixelInsetH.height = height;
		guiTexture.pixelInset = pixelInsetH;
	
	}

public void Main ()
		{
			
		}
}
