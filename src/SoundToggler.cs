/*
 * Starts SoundController.ControlSound as a coroutine on this object, passing true when a collider
 * enters this trigger and false when one leaves, with delayTime each time.
 */
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class SoundToggler : MonoBehaviour
{
    public float delayTime = 1f;
    private SoundController soundCtl;
    public SoundToggler()
    {
        delayTime = 1f;
    }
    public virtual void Start()
    {
        // The trigger handlers rely on Start having found a SoundController here.
        soundCtl = (SoundController)FindObjectOfType(typeof(SoundController));
    }
    public virtual void OnTriggerEnter()
    {
        StartCoroutine_Auto(soundCtl.ControlSound(true, delayTime));
    }
    public virtual void OnTriggerExit()
    {
        StartCoroutine_Auto(soundCtl.ControlSound(false, delayTime));
    }
    public virtual void Main()
    {
    }
}
