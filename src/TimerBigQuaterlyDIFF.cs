/*
 * Shows the split difference posted by the checkpoint timers, in parentheses, under the same
 * large-screen rule as TimerBigQuaterly. Both difference notifications run the same code, so only
 * the sign of the value tells them apart on screen. The text starts empty and hidden and appears
 * for five seconds after each difference. FinishedLevel, Crash or Refresh hide it and disable the
 * script.
 */
using UnityEngine;
using System;


[Serializable]
public class TimerBigQuaterlyDIFF : MonoBehaviour
{
    
    private float bestTime;
    private int maxtimequarterly = 0;
    private float maxtime = 0;
    private bool tiempoquarterly = false;


    public virtual void Start ()
    {
        TexturePosition ();
        guiText.material.color = Color.white;

        maxtimequarterly = 0;
        maxtime = 0;
        // Starts idle, unlike the timers, so nothing shows until a difference arrives.
        tiempoquarterly = false;

        this.guiText.text = null;

        NotificationCenter.DefaultCenter ().AddObserver (this, "QuarterlyDisplayTimeDifferencePositive");
        NotificationCenter.DefaultCenter ().AddObserver (this, "QuarterlyDisplayTimeDifferenceNegative");
        NotificationCenter.DefaultCenter ().AddObserver (this, "FinishedLevel");
        NotificationCenter.DefaultCenter ().AddObserver (this, "Crash");
        NotificationCenter.DefaultCenter ().AddObserver (this, "Refresh");
    }

	/// <summary>
	/// Updates the show timer.
	/// </summary>
	public virtual void Update ()
	{
		// Same five-second window as the timer texts; while tiempoquarterly is false the counter
		// stands still.
		if (tiempoquarterly) {

			if (maxtimequarterly == 1) {
				((GUIText)this.guiText).enabled = true;
			} else if (maxtimequarterly == 0) {
				guiText.text = null;
				((GUIText)guiText).enabled = false;
				tiempoquarterly = false;
			}
			this.maxtime = this.maxtime + Time.deltaTime;
			if (this.maxtime >= 5) {
				maxtimequarterly = 0;
				this.maxtime = 0;
			}
		}
	}
	/// <summary>
	/// Quarterlies the display time difference positive.
	/// </summary>
	public virtual void QuarterlyDisplayTimeDifferencePositive (Notification n)
	{
		this.bestTime = System.Convert.ToSingle (n.data);
		maxtimequarterly = 1;
		this.maxtime = 0;
		tiempoquarterly = true;

		// -2 displays as (-2), and a positive value gets no plus sign, e.g. (2).
		guiText.text = "(" + this.bestTime.ToString () + ")";
	}

	//When the Player Passed the Track, the timer disappears	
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
	/// Quarterlies the display time difference negative.
	/// </summary>
	public virtual void QuarterlyDisplayTimeDifferenceNegative (Notification n)
	{
		this.bestTime = System.Convert.ToSingle (n.data);
		maxtimequarterly = 1;
		this.maxtime = 0;
		tiempoquarterly = true;

		guiText.text = "(" + this.bestTime.ToString () + ")";
	}

	/// <summary>
	/// Texture positions.
	/// </summary>
	public virtual void TexturePosition ()
	{
 		if (Screen.width == 1136) {
			((GUIText)guiText).enabled = false;
			Destroy (gameObject);

		} else if (Screen.width > 1024) {
			((GUIText)guiText).enabled = true;
		} else {
			((GUIText)guiText).enabled = false;
			Destroy (gameObject);
		}

        float separaciontop = (Screen.width / 100f) * 20f;
        var dummy = guiText.pixelOffset;
        dummy.x = separaciontop;
        guiText.pixelOffset = dummy;


        // y is 17% below the top, 6% lower than the timer text's 11%, so the difference sits under
        // the split; at a height of 768 px that is 637.4.
        separaciontop = Screen.height - (Screen.height / 100f) * 17;
        var dummy1 = guiText.pixelOffset;
        dummy1.y = separaciontop;
        guiText.pixelOffset = dummy1;
    }

	public virtual void Main ()
	{
				
	}
}
