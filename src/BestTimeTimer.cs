using System;

using UnityEngine;

using Boo.Lang.Runtime;

[Serializable]
public class BestTimeTimer : MonoBehaviour
{
	private float timeFinished;

	private string timeString;

	public BestTimeTimer()
	{
	}

	public virtual void Start()
	{
		this.guiText.enabled = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "BTime");
	}

	/// <summary>
	/// data holds the finish time as the timer's text. It is shown using float ToString with no
	/// rounding.
	/// </summary>
	public virtual void BTime(Notification notification)
	{
		this.guiText.enabled = true;
		this.timeFinished = RuntimeServices.UnboxSingle(notification.data);
		this.timeString = this.timeFinished.ToString();
		this.guiText.text = this.timeString;
	}
}
