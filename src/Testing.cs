/*
 * Debug label that shows which of three turn values (0, 1 or -1) arrived last through the "Turnup"
 * notification.
 */
using UnityEngine;
using System;

[Serializable]
public class Testing : MonoBehaviour
{
	public float changeturn;
	
	public void Start () 
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"Turnup");
	}
	
	
	public void Update () 
	{
		// Only exact matches change the text; any other value leaves the last message in place.
		if(changeturn==0)
		{
			guiText.text ="not working yet";
		}
		
		if(changeturn==1)
		{
			guiText.text ="Okay working now";
		}
		
		if(changeturn==-1)
		{
			guiText.text ="Okay working Not so much";
		}
	}
	
	
	
	public void Turnup(Notification _notification)
	{
			// The notification data must be a boxed float, or the cast throws.
			changeturn = (float)_notification.data;
	}
	
}
