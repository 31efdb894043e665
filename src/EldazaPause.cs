/// <summary>
/// Any collider entering this trigger sets timeScale near zero, almost freezing scaled time.
/// </summary>
[System.Serializable]
public class EldazaPause : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter(UnityEngine.Collider a)
	{
		PauseWaitResume();
	}
	
	public virtual void PauseWaitResume()
	{
		UnityEngine.Time.timeScale = 0.0000001f;
	}
}
