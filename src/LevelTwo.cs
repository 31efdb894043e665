/*
 * Watches every touch each frame; one that begins over this GUITexture increments tap0, posts a
 * "Tap" notification and loads "LevelDemo4". It never resizes the texture, so the hit area is
 * whatever inset the scene gives it.
 */
using System;

[UnityEngine.RequireComponent(typeof(UnityEngine.GUITexture))]
[System.Serializable]
public class LevelTwo : UnityEngine.MonoBehaviour
{
	#region Fields
	public int tap0;
	#endregion
	
	#region Methods
	
	public virtual void Update()
	{
		for (int i = 0; i < UnityEngine.Input.touchCount; i++)
		{
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
            if ((touch.phase == UnityEngine.TouchPhase.Began) && ((UnityEngine.GUIElement)this.guiTexture).HitTest((UnityEngine.Vector3)touch.position))
        {
                tap0 = (tap0 + 1);
                NotificationCenter.DefaultCenter().PostNotification(this, "Tap");
                UnityEngine.Application.LoadLevel("LevelDemo4");
            }
		}
		 
	}
	
	#endregion
}
