/*
 * A trigger checkpoint: the first collider entering it posts GiveQuarterlyTime and destroys the
 * object.
 */
using UnityEngine;
using System;


[Serializable]
public class QuarterlyAlert : MonoBehaviour
{
    
    private int ml = 0;
    
    private bool init = false;

 
    public virtual void Start ()
    {
        NotificationCenter.DefaultCenter ().AddObserver (this, "QuarterlyStartAgain");

        init = true;
    }

  
    public virtual void OnTriggerEnter (Collider col)
    {
        // init blocks a second post from another collider entering before the deferred Destroy
        // takes effect; QuarterlyStartAgain sets it again.
        if (init) {
            NotificationCenter.DefaultCenter ().PostNotification (this, "GiveQuarterlyTime");
            Destroy (this.gameObject);
            init = false;
        }
    }

   
    public virtual void QuarterlyStartAgain ()
    {
        init = true;
    }


    //-------------------------------
    // Auto-Generated Methods
    //-------------------------------
    public virtual void Main ()
    {
    }

}
