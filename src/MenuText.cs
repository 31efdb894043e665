/*
 * Shows the screen height in its GUI text on start, then after each Tap notification replaces it
 * with the screen width.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MenuText : MonoBehaviour
{
    public void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver((object)this, "Tap");
        ((Component)this).guiText.text = RuntimeServices.op_Addition("Screen height is ", Screen.height.ToString());
    }

    public void Tap()
    {
        ((Component)this).guiText.text =
            RuntimeServices.op_Addition("Screen width is ", Screen.width.ToString());
    }
}
