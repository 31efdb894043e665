/*
 * Keeps this object fixed to the object named NormalBikeNeck. Start looks that object up,
 * subscribes to four notifications and calls cam2see to pick the target. Each Update copies the
 * target's position and rotation onto this object. Any of the four notifications
 * (BikeExplodeDetected, Crash, Bouncy, FinishedLevel) destroys this object.
 */
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class CarFollowCollision : MonoBehaviour
{
    private GameObject target;
    public GameObject normalCameraView;
    private bool bounce;
    public CarFollowCollision()
    {
    }
    public virtual void Start()
    {
        normalCameraView = GameObject.Find("NormalBikeNeck");
        NotificationCenter.DefaultCenter().AddObserver(this, "BikeExplodeDetected");
        NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
        NotificationCenter.DefaultCenter().AddObserver(this, "Bouncy");
        NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
        // Must come after normalCameraView is assigned, because cam2see copies it into target;
        // bounce is still false here, so target becomes that view.
        cam2see();
    }
    public virtual void Update()
    {
        Steer();
    }
    public virtual void Steer()
    {
        // Steer reads target without a null check, so target has to be set before the first
        // Update.
        transform.position = target.transform.position;
        transform.rotation = target.transform.rotation;
    }
    public new virtual void BikeExplodeDetected()
    {
        Destroy(gameObject);
    }
    public new virtual void Crash()
    {
        Destroy(gameObject);
    }
    public new virtual void Bouncy()
    {
        bounce = true;
        Destroy(gameObject);
    }
    public virtual void cam2see()
    {
        if (bounce)
            Destroy(gameObject);
        else
            target = normalCameraView;
    }
    public new virtual void FinishedLevel()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
