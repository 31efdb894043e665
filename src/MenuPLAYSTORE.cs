/*
 * Acts as the entry button of the menu. When it starts, it restores normal time, stores 4 under
 * DriverChosen in PlayerPrefs, posts DestroyiAds and unloads unreferenced assets. Every touch
 * branch that hits the button posts DestroyiAds again. A touch released over it runs ToLoad, which
 * posts CancelInvok and Loading before switching to the BeforeMainEmptyScene scene.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class MenuPLAYSTORE : MonoBehaviour
{
	private bool clicked = true;
	private int foo = 0;
	private float timerToTell = 1.0f;
	private float timerToPost;
	public Texture2D normal;
	public Texture2D pressed;
	public AudioClip audioClip;
	private float clickvol = 4;
	private AudioSource audioSource;
	private int lastSelectedLevel;
	private int lastSelectedLevelPrev;
	private int driverChosen = 4;
	
	public virtual void Start ()
	{
		// A timeScale of 1 makes scaled time run at normal speed whatever value an earlier scene
		// left.
		Time.timeScale = 1;
		driverChosen = 4;
		guiTexture.enabled = true;
		guiTexture.texture = normal;
		
		audioSource = ((AudioSource)(gameObject.AddComponent (typeof(AudioSource))));
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.clip = audioClip;
		audioSource.volume = clickvol;
		TexturePosition ();
		// DefaultPlan writes driverChosen, so each start of this component overwrites any stored
		// DriverChosen value with 4.
		DefaultPlan ();
		NotificationCenter.DefaultCenter ().PostNotification (this, "DestroyiAds");
		// Releases assets no longer referenced, such as those kept from a previously loaded scene.
		Resources.UnloadUnusedAssets ();
	}
	
	public virtual void Update ()
	{
		var i= 0;

		while (i< Input.touchCount) {
			var touch= Input.GetTouch (i);
			
			if (touch.phase == TouchPhase.Began) {
				if (guiTexture.HitTest (touch.position) && (clicked)) {
					NotificationCenter.DefaultCenter ().PostNotification (this, "DestroyiAds");
					guiTexture.texture = normal;
					audioSource.Play ();
				}
			} else 
				if (touch.phase == TouchPhase.Stationary) {
					if (guiTexture.HitTest (touch.position) && (clicked)) {
						guiTexture.texture = pressed;
						NotificationCenter.DefaultCenter ().PostNotification (this, "DestroyiAds");
					}
				} else
				 if (touch.phase == TouchPhase.Ended) {
					if (guiTexture.HitTest (touch.position) && (clicked)) {
						foo++;
						NotificationCenter.DefaultCenter ().PostNotification (this, "DestroyiAds");
						guiTexture.texture = normal;
						ToLoad ();
					}
				}
			i++;
		}
	}
	
	public virtual void DefaultPlan ()
	{
		
		PlayerPrefs.SetInt ("DriverChosen", driverChosen);
		// Save writes the change to disk right away instead of waiting for the application to
		// quit.
		PlayerPrefs.Save ();
	}

	
	public virtual void TexturePosition ()
	{
		// Float division means a 1024x768 screen gives x 820, y 4, width 248 and height 88.
		var y = Screen.width / 100f * 80.078125f;
		var inset = guiTexture.pixelInset;
		inset.x = y;
		guiTexture.pixelInset = inset;
		var y2 = Screen.height / 100f * 0.5208333f;
		inset = guiTexture.pixelInset;
		inset.y = y2;
		guiTexture.pixelInset = inset;
		var y3 = Screen.width / 100f * 24.21875f;
		inset = guiTexture.pixelInset;
		inset.width = y3; 
		guiTexture.pixelInset = inset;
		var y4 = Screen.height / 100f * 11.458333f;
		inset = guiTexture.pixelInset;
		inset.height = y4; 
		guiTexture.pixelInset = inset;
	}
	
	public virtual void ToLoad ()
	{
		// Both notifications are posted before LoadLevel, so observers in the current scene still
		// receive them.
		NotificationCenter.DefaultCenter ().PostNotification (this, "CancelInvok");
		NotificationCenter.DefaultCenter ().PostNotification (this, "Loading");
		Application.LoadLevel ("BeforeMainEmptyScene");
	}
	
}
