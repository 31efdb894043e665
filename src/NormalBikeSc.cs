using System;
using UnityEngine;

/// <summary>
/// The free bikes' rig (object NormalBike, bikes 1-4): rides as NewBikeSc does. Unlike bikes 5 and
/// 6 it breaks: when its body hits the track it crashes at its position and removes itself.
/// </summary>
[Serializable]
public class NormalBikeSc : NewBikeSc {
    /// <summary>
    /// Kept for bikes 1 to 4 only; ChangeBikeColor posts their SetCam and ChangeDriverCol.
    /// </summary>
    public override void CheckCol() {
        int chosenBike = PlayerPrefs.GetInt("BikeChosen");
        if(chosenBike < 1 || chosenBike > 4) destroy();
    }
    public virtual void BikeExplodeDetected() {
        NotificationCenter.DefaultCenter().PostNotification(this, "PauseAudio");
        NotificationCenter.DefaultCenter().PostNotification(this, "PauseSession");
        NotificationCenter.DefaultCenter().PostNotification(this, "Crash", transform.position);
        NotificationCenter.DefaultCenter().PostNotification(this, "SteadyCam");
        destroy();
    }
}
