/// <summary>
/// Any entering collider posts JumpDone, with this component as sender, to NotificationCenter.
/// </summary>
[System.Serializable]
public class triggerEldazaA : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter(UnityEngine.Collider a)
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "JumpDone");
	}
}
