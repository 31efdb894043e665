/// <summary>
/// Any entering collider posts JumpReady, with this component as sender, to NotificationCenter.
/// </summary>
[System.Serializable]
public class triggerEldaza : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter(UnityEngine.Collider a)
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "JumpReady");
	}
}
