/*
 * Smaller-screen twin of TimerBigQuaterly, kept for widths 481 to 1024 and exactly 1136. It
 * derives four fifth-of-lap targets from the track's best time, compares each QuarterlyDisplayTime
 * report with the next target, posts the difference and shows the target for five seconds.
 * DefaultBestTime writes its chosen best time back to PlayerPrefs, so a random starting time
 * becomes the stored record that Compare later has to beat.
 */
using UnityEngine;
using System;

[Serializable]
public class TimerQuarterly : MonoBehaviour
{
	
	private float bestTime;	
	/// <summary>
	/// Set at Start only when a positive best exists; Compare reloads it from storage before each
	/// comparison.
	/// </summary>
	private float storedBestTime;
	/// <summary>
	/// Scratch difference between the reported time and the current target.
	/// </summary>
	private float fasterTimeE;
	private float fasterTimeA;	
	private float fasterTimeB;
	private float fasterTimeC;
	private float fasterTimeD;
	
	private int maxtimequarterly;
	private float maxtime = 0;
	private bool tiempoquarterly = false;
	/// <summary>
	/// Checkpoint count; 1 to 4 choose targets A to D.
	/// </summary>
	private int ml = 0;
	private int trackSelected;
	private string ttime = null;
	private float newTime = 0;
	
	public virtual void Start ()
	{
		TexturePosition ();

		guiText.material.color = Color.white;

		maxtimequarterly = 1;
		maxtime = 0;
		tiempoquarterly = true;
		ml = 0;

		NotificationCenter.DefaultCenter ().AddObserver (this, "QuarterlyDisplayTime");
		NotificationCenter.DefaultCenter ().AddObserver (this, "Compare");
		DefaultBestTime ();

		NotificationCenter.DefaultCenter ().AddObserver (this, "Refresh");
		NotificationCenter.DefaultCenter ().AddObserver (this, "FinishedLevel");
		NotificationCenter.DefaultCenter ().AddObserver (this, "Crash");
	}

	/// <summary>
	/// Updates the show timer.
	/// </summary>
	public virtual void Update ()
	{
		if (tiempoquarterly) {
			if (maxtimequarterly == 1) {
				((GUIText)guiText).enabled = true;
			} else if (maxtimequarterly == 0) {
				guiText.text = null;
				((GUIText)guiText).enabled = false;
				tiempoquarterly = false;
			}
			// After 5 seconds of frames the flag drops to 0, and the following Update hides the
			// text and stops counting.
			this.maxtime = this.maxtime + Time.deltaTime;
			if (this.maxtime >= 5) {
				maxtimequarterly = 0;
				this.maxtime = 0;
			}
		}
	}
	//Save the New Best Time
	public virtual void Compare (Notification n)
	{
		newTime = System.Convert.ToSingle (n.data); // Set new NEW LAP time
		// Rebuilds the key from the current TrackSelected rather than reusing the ttime from
		// Start.
		trackSelected = PlayerPrefs.GetInt ("TrackSelected");
		ttime = "Track" + trackSelected + "BestTime";
		storedBestTime = PlayerPrefs.GetFloat (ttime);
		
		// A missing key reads as 0, and a lap time that is not negative never beats it, so nothing
		// is saved; equal times are not saved either.
		if (newTime >= storedBestTime) {
			// if new lap is slower than current BestLap Don't saves.	
		} else {
			
			PlayerPrefs.SetFloat (ttime, newTime);//Save New Best Lap
			PlayerPrefs.Save ();
		}
	}
	//If the Player Pass the Level Time Dissapears

	public virtual void FinishedLevel ()
	{
		guiText.text = null;

		((GUIText)guiText).enabled = false;
		this.enabled = false;
	
	}
	public virtual void Crash ()
	{
		guiText.text = null;

		((GUIText)guiText).enabled = false;
		this.enabled = false;

	}
	/// <summary>
	/// Resets this instance.
	/// </summary>
	public virtual void Refresh ()
	{
		guiText.text = null;

		((GUIText)guiText).enabled = false;
		this.enabled = false;

	
	}
	/// <summary>
	/// Displays the quarterlys.
	/// </summary>
	public virtual void QuarterlyDisplayTime (Notification n)
	{
		ml++;
		this.bestTime = System.Convert.ToSingle (n.data);
		maxtimequarterly = 1;
		this.maxtime = 0;
		tiempoquarterly = true;
		if (ml == 1) {
			// Example: best 140 gives target A 28. A report of 30 gives 2 and goes out as the
			// Negative notification, and 26 gives -2 as Positive.
			fasterTimeE = this.bestTime - fasterTimeA;

			if (fasterTimeE < 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", fasterTimeE);
			} else if (fasterTimeE >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", fasterTimeE);
			}
			guiText.text = fasterTimeA.ToString ();
			NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyStartAgain");
		}
		if (ml == 2) {
			fasterTimeE = this.bestTime - fasterTimeB;

			if (fasterTimeE < 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", fasterTimeE);
			} else if (fasterTimeE >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", fasterTimeE);
			}
				
							
			guiText.text = fasterTimeB.ToString ();
			NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyStartAgain");
		}
		if (ml == 3) {
			fasterTimeE = this.bestTime - fasterTimeC;

			if (fasterTimeE < 0) {	
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", fasterTimeE);
			} else if (fasterTimeE >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", fasterTimeE);
			}
				
			guiText.text = fasterTimeC.ToString ();
			NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyStartAgain");
		}
		// The fourth target posts no QuarterlyStartAgain.
		if (ml == 4) {
			fasterTimeE = this.bestTime - fasterTimeD;

			if (fasterTimeE < 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", fasterTimeE);
			} else if (fasterTimeE >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", fasterTimeE);
			}
			guiText.text = fasterTimeD.ToString ();
		}
	}

	/// <summary>
	/// Defaults the big quaterly.
	/// </summary>
	public virtual void DefaultBestTime ()
	{

		trackSelected = PlayerPrefs.GetInt ("TrackSelected");
		ttime = "Track" + trackSelected + "BestTime";
		
		if (trackSelected != 0) {
			//Saca el mejor tiempo si es que lo hay si no pone uno aleatorio
			if (PlayerPrefs.HasKey (ttime)) {
				if (PlayerPrefs.GetFloat (ttime) > 0) {
					bestTime = PlayerPrefs.GetFloat (ttime);
					storedBestTime = PlayerPrefs.GetFloat (ttime);
				} else {
					// Random.Range with ints gives whole seconds from 115 to 149; a missing key
					// uses the same range.
					bestTime = UnityEngine.Random.Range (115, 150);
				}
			} else {
				bestTime = UnityEngine.Random.Range (115, 150);
			}
			
			fasterTimeA = bestTime / 5;
			// bestTime / 5 * 2 evaluates left to right, so 140 gives 56, 84 and 112 for B to D.
			fasterTimeB = bestTime / 5 * 2;
			fasterTimeC = bestTime / 5 * 3;
			fasterTimeD = bestTime / 5 * 4;
			
			//Salva el nuevo mejor tiempo 
			PlayerPrefs.SetFloat (ttime,bestTime);
			// Stores the chosen time, random ones included, so the next run finds a positive value
			// and uses it.
			PlayerPrefs.Save ();
		}
		
		// Also runs at track 0, where bestTime is still 0.
		this.guiText.text = bestTime.ToString () + "  sec";
	}

	/// <summary>
	/// Texture positions.
	/// </summary>
	public virtual void TexturePosition ()
	{
		// Kept at width 1136 or from 481 to 1024, which covers the widths above 480 that
		// TimerBigQuaterly drops; at 480 and below both destroy themselves. Destroy is deferred,
		// so the offsets below still run.
		if (Screen.width == 1136) {
			((GUIText)guiText).enabled = true;
		} else if (Screen.width > 480 && Screen.width <= 1024) {
			((GUIText)guiText).enabled = true;
		} else {
			((GUIText)guiText).enabled = false;
			Destroy (gameObject);
		}

        float separaciontop = (Screen.width / 100f) * 20f;
        var dummy = guiText.pixelOffset;
        dummy.x = separaciontop;
        guiText.pixelOffset = dummy;

        // 11% below the top, as in the big timer; at a height of 640 px y is 569.6.
        separaciontop = Screen.height - (Screen.height / 100f) * 11;
        var dummy1 = guiText.pixelOffset;
        dummy1.y = separaciontop;
        guiText.pixelOffset = dummy1;
    }

	public virtual void Main ()
	{
	}
}
