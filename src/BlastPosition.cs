/*
 * Moves this object to the Vector3 carried in a Crash notification's data, then posts an Explode
 * notification once it sits at the crash point.
 */
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class BlastPosition : MonoBehaviour
{
    private Detonator dtr;
    public BlastPosition()
    {
    }
    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
    }
    public new virtual void Crash(global::Notification note)
    {
        transform.position = (Vector3)note.data;
        NotificationCenter.DefaultCenter().PostNotification(this, "Explode");
    }
    public virtual void Main()
    {
    }
}
