/*
 * A touch button that, on release, signs in to Play Game Services, submits a score rebuilt from
 * saved level progress, unlocks achievements from that score and two saved bike flags, and then
 * opens the achievements screen. Start sets up the sound, places the button and registers this
 * object as an observer of "Leaderboard", the name MainMenuLeaderboards posts. The Leaderboard
 * coroutine runs the same sign-in and sync but ends on the all-time leaderboard. Both coroutines
 * call AchievementsUnlocked, which rebuilds its result from PlayerPrefs on every call.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(GUITexture))]

public class MainMenuAchievements : MonoBehaviour
{
	private bool GameButton=true;
	private int SelectedKey=0;
	public Texture2D ButtonTexture;
	public Texture2D ButtonTextTexture;
	public AudioClip KeyPressSound;
	private float KeyPressSoundVolume=4.0f;
	private AudioSource KeyPressSoundSource;
	
	/// <summary>
	/// tempScore, getFree and getFreeGoldClassic are written and read only inside
	/// AchievementsUnlocked.
	/// </summary>
	private int tempScore=0;
	private bool getFree=false;
	private bool getFreeGoldClassic=false;
	
	//Use this for initialization
	public virtual void Start ()
	{
		guiTexture.enabled=true;
		guiTexture.texture=ButtonTexture;
		// The source is created here, so the Play calls in Update need Start to have run first.
		KeyPressSoundSource=gameObject.AddComponent<AudioSource>();
		KeyPressSoundSource.loop=false;
		KeyPressSoundSource.playOnAwake=false;
		KeyPressSoundSource.clip=KeyPressSound;
		KeyPressSoundSource.volume=KeyPressSoundVolume;
				
		TexturePosition();
		getFree=false;
		getFreeGoldClassic=false;
		
		// The registered name matches both the Leaderboard coroutine below and the notification
		// MainMenuLeaderboards posts when its button is released.
		NotificationCenter.DefaultCenter().AddObserver(this, "Leaderboard");
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Each active touch is tested on its own, so two fingers lifted over the button in one
		// frame start two coroutines.
		for(int i=0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			//for down
			if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && GameButton)
			{
				guiTexture.texture=ButtonTexture;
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
				// It runs as a coroutine because EldazaAndroid waits between sign-in, sync and
				// display.
				StartCoroutine(EldazaAndroid());
				guiTexture.texture=ButtonTexture;
			}
		}
	}
	
	public virtual void TexturePosition ()
	{
		// On a 1024×768 screen this gives x = 10.24 × 3.90625 = 40, y = 7.68 × 64 ≈ 491.5, width ≈
		// 225 and height = 69 pixels.
		float leftx=(Screen.width/100f)*3.90625f;
		// Rect is a value type, so each field is set on a copy that is then written back to
		// pixelInset.
		Rect rect=guiTexture.pixelInset;
		rect.x=leftx;
		guiTexture.pixelInset=rect;
		
		float topy=(Screen.height/100f)*64f;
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
	
	public virtual IEnumerator EldazaAndroid()
	{
			PlayGameServices.init("YOUR_CLIENT_ID.apps.googleusercontent.com",true,true,true);
			PlayGameServices.authenticate();
			
			// Only the fixed 0.2 s waits order sign-in, score sync and showing the achievements
			// screen.
			yield return new WaitForSeconds(0.2f);
			
			AchievementsUnlocked();
			
			yield return new WaitForSeconds(0.2f);
			
			PlayGameServices.showAchievements();
	}
	
	/// <summary>
	/// This runs the same sequence as EldazaAndroid but ends on the all-time leaderboard.
	/// </summary>
	public virtual IEnumerator Leaderboard()
	{
		PlayGameServices.init("YOUR_CLIENT_ID.apps.googleusercontent.com",true,true,true);
		PlayGameServices.authenticate();
			
		yield return new WaitForSeconds(0.2f);
			
		AchievementsUnlocked();
			
		yield return new WaitForSeconds(0.2f);
		// The board shown uses the same ID that AchievementsUnlocked submits the score to.
		PlayGameServices.showLeaderboard("YOUR_LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime);
	}
	
	public virtual void AchievementsUnlocked ()
	{
		// The total is reset on every call, so repeated presses don't stack. Level N adds N × 100
		// only when its saved value is exactly 8, and a missing key reads as 0 and adds nothing.
		// For example, levels 1 and 2 at 8 give 100 + 200 = 300.
		tempScore = 0;
		if(PlayerPrefs.GetInt("LevelCompleted1")==8)
			tempScore = tempScore + 100;
		if(PlayerPrefs.GetInt("LevelCompleted2")==8)
			tempScore = tempScore + 200;
		if(PlayerPrefs.GetInt("LevelCompleted3")==8)
			tempScore = tempScore + 300;
		if(PlayerPrefs.GetInt("LevelCompleted4")==8)
			tempScore = tempScore + 400;
		if(PlayerPrefs.GetInt("LevelCompleted5")==8)
			tempScore = tempScore + 500;
		if(PlayerPrefs.GetInt("LevelCompleted6")==8)
			tempScore = tempScore + 600;
		if(PlayerPrefs.GetInt("LevelCompleted7")==8)
			tempScore = tempScore + 700;
		if(PlayerPrefs.GetInt("LevelCompleted8")==8)
			tempScore = tempScore + 800;
		if(PlayerPrefs.GetInt("LevelCompleted9")==8)
			tempScore = tempScore + 900;
		if(PlayerPrefs.GetInt("LevelCompleted10")==8)
			tempScore = tempScore + 1000;
		if(PlayerPrefs.GetInt("LevelCompleted11")==8)
			tempScore = tempScore + 1100;
		if(PlayerPrefs.GetInt("LevelCompleted12")==8)
			tempScore = tempScore + 1200;
		if(PlayerPrefs.GetInt("LevelCompleted13")==8)
			tempScore = tempScore + 1300;
		if(PlayerPrefs.GetInt("LevelCompleted14")==8)
			tempScore = tempScore + 1400;
		if(PlayerPrefs.GetInt("LevelCompleted15")==8)
			tempScore = tempScore + 1500;
		if(PlayerPrefs.GetInt("LevelCompleted16")==8)
			tempScore = tempScore + 1600;
		if(PlayerPrefs.GetInt("LevelCompleted17")==8)
			tempScore = tempScore + 1700;
		if(PlayerPrefs.GetInt("LevelCompleted18")==8)
			tempScore = tempScore + 1800;
		if(PlayerPrefs.GetInt("LevelCompleted19")==8)
			tempScore = tempScore + 1900;
		if(PlayerPrefs.GetInt("LevelCompleted20")==8)
			tempScore = tempScore + 2000;
		if(PlayerPrefs.GetInt("LevelCompleted21")==8)
			tempScore = tempScore + 2100;
		if(PlayerPrefs.GetInt("LevelCompleted22")==8)
			tempScore = tempScore + 2200;
		if(PlayerPrefs.GetInt("LevelCompleted23")==8)
			tempScore = tempScore + 2300;
		if(PlayerPrefs.GetInt("LevelCompleted24")==8)
			tempScore = tempScore + 2400;
		if(PlayerPrefs.GetInt("LevelCompleted25")==8)
			tempScore = tempScore + 2500;
		if(PlayerPrefs.GetInt("LevelCompleted26")==8)
			tempScore = tempScore + 2600;
		if(PlayerPrefs.GetInt("LevelCompleted27")==8)
			tempScore = tempScore + 2700;
		if(PlayerPrefs.GetInt("LevelCompleted28")==8)
			tempScore = tempScore + 2800;
		if(PlayerPrefs.GetInt("LevelCompleted29")==8)
			tempScore = tempScore + 2900;
		if(PlayerPrefs.GetInt("LevelCompleted30")==8)
			tempScore = tempScore + 3000;
		
		// Bike6 sets both flags and Bike5 sets only getFree. Only Start clears them, so once set
		// they stay true for this component's lifetime.
		if(PlayerPrefs.GetInt("Bike5")==1)
			getFree=true;
		if(PlayerPrefs.GetInt("Bike6")==1)
		{
			getFree=true;
			getFreeGoldClassic=true;
		}
		// The whole rebuilt total is submitted each time.
		PlayGameServices.submitScore("YOUR_LEADERBOARD_ID", tempScore);
			
		// The thresholds equal the sums of the first 2, 4, 8, 12, 20 and 30 level bonuses, but any
		// mix of levels reaching the total counts. Level 3 alone also gives 300, and all 30 levels
		// give 46500, which passes all six thresholds.
		if (tempScore >= 300)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_1", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_1",100);
		}
		
		if (tempScore >= 1000)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_2", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_2",100);
		}
		
		if (tempScore >= 3600)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_3", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_3",100);
		}
		
		if (tempScore >= 7800)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_4", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_4",100);
		}
			
		if (tempScore >= 21000)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_5", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_5",100);
		}
			
		if (tempScore >= 46500)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_6", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_6",100);
		}
			
		// The two bike achievements depend only on the saved flags, not on the score.
		if (getFree)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_7", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_7",100);
		}
			
		if (getFreeGoldClassic)
		{
			PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_8", true);
			PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID_8",100);
		}
	}
}
