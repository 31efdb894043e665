/*
 * On-screen turn button: every touch phase that lands on its GUITexture posts a "Turn"
 * notification carrying a float amount. Touch-began and held touches send ConstAcc. A release
 * sends changeturn, which is 0 unless set in the Inspector.
 */
using UnityEngine;
using System;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class Right : MonoBehaviour
{
	public int active;
	public float ConstAcc;
	public float changeturn;
	
	public Right()
	{
		ConstAcc=1f;
	}
	
	public void Update () 
	{
		for(var i=0;i < Input.touchCount;++i)
		{
			Touch touch = Input.GetTouch(i);
			Touch touch1 = Input.GetTouch(i);			
			
			//Touch began
			if(touch.phase == TouchPhase.Began)
			{
				if(guiTexture.HitTest(touch.position))
				{
					// Counts every matching touch event; nothing in this class reads it.
					active =active+1;
					
					NotificationCenter.DefaultCenter().PostNotification(this,"Turn",ConstAcc);
				}
			}
			
			//touch is held
			if(touch1.phase == TouchPhase.Stationary)
			{
				// Stationary is reported on every frame the finger rests, so this posts "Turn"
				// repeatedly while the button is held.
				if(guiTexture.HitTest(touch.position))
				{
					active =active+1;
					
					NotificationCenter.DefaultCenter().PostNotification(this,"Turn",ConstAcc);
				}
				
			}
			
			//touch is ended
			if(touch.phase == TouchPhase.Ended)
			{
				if(guiTexture.HitTest(touch.position))
				{
					active =active+1;
					
					NotificationCenter.DefaultCenter().PostNotification(this,"Turn",changeturn);
				}
			}
		}
		
	}
			
}
