/*
 * Shows a touch button each time a Refresh notification arrives while it is hidden, and hides it
 * on the next Refresh or on invisible; a finger touching down on it posts invisible and then
 * PopBike.
 */
using UnityEngine;


[System.Serializable]
public class PopBike : MonoBehaviour
{
   
    public int ml = 0;

   
    public virtual void Start ()
    {
        guiTexture.enabled = false;
        NotificationCenter.DefaultCenter ().AddObserver (this, "Refresh");
        NotificationCenter.DefaultCenter ().AddObserver (this, "invisible");
    }

   
    public virtual void Update ()
    {
        for (int i=0; i<Input.touchCount; i++) {
            var touch = Input.GetTouch (i);
            if ((touch.phase == TouchPhase.Began) && guiTexture.HitTest (touch.position)) {
                ml++;
                NotificationCenter.DefaultCenter ().PostNotification (this, "invisible");
                NotificationCenter.DefaultCenter ().PostNotification (this, "PopBike");
            }
        }
    }

     
    /// <summary>
    /// Toggles rather than sets, so two Refresh posts in a row leave it hidden again; Pause posts
    /// one on each pause.
    /// </summary>
    public virtual void Refresh ()
    {
        if (!guiTexture.enabled)
            guiTexture.enabled = true;
        else
            guiTexture.enabled = false;

    }

    
    public virtual void invisible ()
    {
        guiTexture.enabled = false;
    }


    //-------------------------------
    // Auto-Generated Methods
    //-------------------------------
    public virtual void Main ()
    {
    }

}
