/*
 * Fires the Detonator found on the same object when a Crash notification arrives. It first moves
 * to the Vector3 in note.data and posts RagdollJunk. A Bouncy notification destroys the object
 * instead.
 */
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class Explosion : MonoBehaviour
{
    private Detonator dtr;
    public Explosion()
    {
    }
    public virtual void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
        NotificationCenter.DefaultCenter().AddObserver(this, "Bouncy");
        // dtr is set only here, so ExplodeA needs Start to have run first.
        dtr = (Detonator)GetComponent(typeof(Detonator));
    }
    public new virtual void Crash(global::Notification note)
    {
        transform.position = (Vector3)note.data;
        ExplodeA();
    }
    public virtual void ExplodeA()
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "RagdollJunk");
        dtr.ExplodeNow();
        Debug.Log("Exploded..Bike.. JORDAN..");
    }
    public new virtual void Bouncy()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
