/*
 * Shows a split-time HUD text on screens wider than 1024 pixels, except width 1136. From the
 * track's stored best time, or a random one, it derives four targets at fifths of that time. Each
 * QuarterlyDisplayTime report counts as the next checkpoint: it is compared with that checkpoint's
 * target, the difference is posted, and the target is shown for five seconds. Compare stores a
 * faster lap, and FinishedLevel, Crash or Refresh hide the text and disable the script.
 */
using UnityEngine;
using System;

[Serializable]
public class TimerBigQuaterly : MonoBehaviour
{
	
	private float timeDiffAux;
	private float fasterTimeA;	
	private float fasterTimeB;
	private float fasterTimeC;
	private float fasterTimeD;
    
	private float bestTime;
	
	/// <summary>
	/// 1 shows the text and 0 hides it on the next Update; maxtime counts seconds since the last
	/// show.
	/// </summary>
	private int maxtimequarterly;
	private float maxtime = 0;
	private bool tiempoquarterly = false;
	/// <summary>
	/// Checkpoints seen so far; values 1 to 4 pick the target, and any later one changes only the
	/// timer fields.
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
        NotificationCenter.DefaultCenter ().AddObserver (this, "FinishedLevel");
        NotificationCenter.DefaultCenter ().AddObserver (this, "Crash");
        NotificationCenter.DefaultCenter ().AddObserver (this, "Refresh");

        DefaultBestTime ();
    }

	/// <summary>
	/// Updates the show timer.
	/// </summary>
	public virtual void Update ()
	{
		if (tiempoquarterly) {
			if (maxtimequarterly == 1) {
				((GUIText)this.guiText).enabled = true;
			} else if (maxtimequarterly == 0) {
				this.guiText.text = null;
				((GUIText)guiText).enabled = false;
				tiempoquarterly = false;
			}
			// Five-second window: at 60 frames per second about 300 frames pass before the flag
			// drops to 0, and the frame after that hides the text.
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
       // Reads the saved value, as TimerQuarterly does, so the comparison uses the stored best,
       // not the last checkpoint time that QuarterlyDisplayTime leaves in bestTime.
       if ( newTime >= PlayerPrefs.GetFloat (ttime)) {
            // if new lap is slower than current BestLap Don't saves.                
        } else {

            PlayerPrefs.SetFloat (ttime, newTime);//Save New Best Lap
            PlayerPrefs.Save ();
        }
   }

	//	When the Player Passed the Track, the timer disappears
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
			// Difference from the first target: bestTime 125 gives fasterTimeA 25. A report of 27
			// yields 2, posted as the Negative notification, and a report of 23 yields -2, posted
			// as Positive.
			timeDiffAux = this.bestTime - fasterTimeA;
			if (timeDiffAux < 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", timeDiffAux);

			}
			if (timeDiffAux >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", timeDiffAux);

			}
			// Shows the target, not the time reported.
			guiText.text = fasterTimeA.ToString ();
			NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyStartAgain");
		}
		if (ml == 2) {
			timeDiffAux = this.bestTime - fasterTimeB;
			if (timeDiffAux < 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", timeDiffAux);

			}
			if (timeDiffAux >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", timeDiffAux);

			}
			guiText.text = fasterTimeB.ToString ();
			NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyStartAgain");
		}
		if (ml == 3) {
			timeDiffAux = this.bestTime - fasterTimeC;
			if (timeDiffAux < 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", timeDiffAux);
				 
			}
			if (timeDiffAux >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", timeDiffAux);

			}
			guiText.text = fasterTimeC.ToString ();
			NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyStartAgain");
		}
		// No QuarterlyStartAgain is posted after the fourth checkpoint.
		if (ml == 4) {
			timeDiffAux = this.bestTime - fasterTimeD;
			if (timeDiffAux < 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferencePositive", timeDiffAux);

			}
			if (timeDiffAux >= 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "QuarterlyDisplayTimeDifferenceNegative", timeDiffAux);

			}
			guiText.text = fasterTimeD.ToString ();
		}
	}

	/// <summary>
	/// Defaults the big quaterly.
	/// </summary>
	public virtual void DefaultBestTime ()
	{

		// The key is built per track, e.g. Track3BestTime, and kept in ttime for Compare.
		trackSelected = PlayerPrefs.GetInt ("TrackSelected");
		ttime = "Track" + trackSelected + "BestTime";

		// With track 0 the targets and bestTime keep their defaults of zero, so the text reads 0
		// sec.
		if (trackSelected != 0) {
			//Saca el mejor tiempo si es que lo hay si no pone uno aleatorio
			if (PlayerPrefs.HasKey (ttime)) {
				if (PlayerPrefs.GetFloat (ttime) > 0) {
                    bestTime = PlayerPrefs.GetFloat(ttime);
                } else {
					// Int overload of Random.Range, max excluded: whole seconds from 115 to 149. A
					// missing key draws from 115 to 134 instead, and neither result is saved here.
					bestTime = UnityEngine.Random.Range (115, 150);
				}
			} else {
				bestTime = UnityEngine.Random.Range (115, 135);
			}

			// Targets at each fifth of the lap: 125 gives 25, 50, 75 and 100.
			fasterTimeA = bestTime / 5;
			fasterTimeB = fasterTimeA * 2;
			fasterTimeC = fasterTimeA * 3;
			fasterTimeD = fasterTimeA * 4;
		}
		guiText.text = bestTime.ToString () + "  sec";
	}

	/// <summary>
	/// Texture positions.
	/// </summary>
	public virtual void TexturePosition ()
	{
		// Widths above 1024 keep this text, except 1136; the others destroy it. Destroy is
		// deferred until after the current update loop, so the offsets below and the rest of Start
		// still run.
		if (Screen.width == 1136) {
			((GUIText)guiText).enabled = false;
			Destroy (gameObject);
		} else if (Screen.width > 1024) {
			((GUIText)guiText).enabled = true;
		} else {
			((GUIText)guiText).enabled = false;
			Destroy (gameObject);
		}

        // Offsets are absolute pixels: x at 20% of the width and y 11% below the top, e.g. 1536 x
        // 2048 gives 307.2 and 1822.7.
        float separaciontop = (Screen.width / 100f) * 20f;
        var dummy = guiText.pixelOffset;
        dummy.x = separaciontop;
        guiText.pixelOffset = dummy;


        separaciontop = Screen.height - (Screen.height / 100f) * 11;
        var dummy1 = guiText.pixelOffset;
        dummy1.y = separaciontop;
        guiText.pixelOffset = dummy1;
    }

	public virtual void Main ()
	{

	}
}
