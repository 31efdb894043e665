/*
 * Keeps a saved launch counter and, after finished levels, may show a popup asking the player to
 * rate the game. Start subscribes to "FinishedLevel" and updates the "counter" key. Each
 * FinishedLevel calls CountOn, which shows the popup when the saved completion count is a multiple
 * of three and then increments it. OnGUI picks a skin by screen width and draws the box and two
 * buttons while showGui is set.
 */
using System;

[System.Serializable]
public class RateMeNow : UnityEngine.MonoBehaviour
{
	#region Fields
	private int launchCount;
	private bool showGui;
    public UnityEngine.GUISkin androidSkin;
    public UnityEngine.GUISkin iOsSkin;
    public UnityEngine.GUISkin iPadSkin;
    private int game;
    private int alreadyRate;
    private int gend;
	#endregion
	
	#region Methods
	
	public virtual void Start()
	{ 
		showGui = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		this.counter();
	}
	
	public virtual void OnGUI()
	{
        // Screens 481 to 1024 wide use androidSkin, wider ones use iPadSkin, and 480 or less fall
        // to iOsSkin.
        if ((UnityEngine.Screen.width > 480) && (UnityEngine.Screen.width <= 1024))
        {
            UnityEngine.GUI.skin = this.androidSkin;
        }
        else if (UnityEngine.Screen.width > 1024)
        {
            UnityEngine.GUI.skin = this.iPadSkin;
	}
	else
	{
            UnityEngine.GUI.skin = this.iOsSkin;
	}
		if (showGui)
		{
            // The box starts one eighth of the width in, spans three quarters of it and is a
            // quarter of the height tall, starting 40% down; 1024x768 gives x 128, y 307.2, width
            // 768, height 192.
            UnityEngine.GUI.Box(new UnityEngine.Rect(((UnityEngine.Screen.width / 4f)) / 2f, (UnityEngine.Screen.height / 2.5f), ((UnityEngine.Screen.width / 4f) * 3f), (UnityEngine.Screen.height / 4f)), "If you like this game please\nrate it now. Thanks!");
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 100f * 30, UnityEngine.Screen.height / 100f * 53.42857f, UnityEngine.Screen.width / 100f * 17.5f, UnityEngine.Screen.height / 100f * 11.428572f), "Rate Now!"))
			{
                // Opens the store page, hides the popup and saves 8 under "RateNow", which counter
                // checks on later starts.
                UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racegame");
                showGui = false;
                UnityEngine.PlayerPrefs.SetInt("RateNow", 8);
			}
			 
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 100f * 57, UnityEngine.Screen.height / 100f * 53.42857f, UnityEngine.Screen.width / 100f * 17.5f, UnityEngine.Screen.height / 100f * 11.428572f), "No Thanks"))
			{
                showGui = false;
			}
			 
		}
		 
	}
	
	public virtual void FinishedLevel()
	{
		this.CountOn();
	}
	
	public virtual void counter()
	{
        this.alreadyRate = UnityEngine.PlayerPrefs.GetInt("RateNow");
		// While "RateNow" is not 8, each start adds one to the saved count; once it is 8, the
		// count is reset to 1 every time.
		if (this.alreadyRate != 8)
		{
            if (UnityEngine.PlayerPrefs.GetInt("counter") > 0)
			{
                this.launchCount = UnityEngine.PlayerPrefs.GetInt("counter");
				this.launchCount++;
                UnityEngine.PlayerPrefs.SetInt("counter", this.launchCount);
                UnityEngine.PlayerPrefs.Save();
			}
			else
			{
				this.launchCount = 1;
                UnityEngine.PlayerPrefs.SetInt("counter", 1);
                UnityEngine.PlayerPrefs.Save();
			}
			 
		}
		else
		{
			this.launchCount = 1;
            UnityEngine.PlayerPrefs.SetInt("counter", 1);
            UnityEngine.PlayerPrefs.Save();
		}
		 
	}
	
	public virtual void CountOn()
	{
        this.gend = UnityEngine.PlayerPrefs.GetInt("RateNowGameCompleted");
		// The saved value starts at 0, so the popup shows on the 1st, 4th and 7th finished level
		// and so on, counted across sessions.
		if ((this.gend % 3) == 0)
		{
			this.launchCount = 0;
            showGui = true;
		}
		else
		{
            showGui = false;
		}
		 
		this.gend++;
        UnityEngine.PlayerPrefs.SetInt("RateNowGameCompleted", this.gend);
	}
	
	#endregion
	
}
