/*
 * Shows, in this object's GUIText, the integer carried by the Level2Load notification it
 * subscribes to in Start.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CheckLevelText : MonoBehaviour
{
	private int timernotas;

	public virtual void  Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "Level2Load");
	}

	public virtual void  Level2Load(Notification note)
	{
		// The payload must be a boxed int.
		timernotas = RuntimeServices.UnboxInt32(note.data);
		
		GetComponent<GUIText>().text = timernotas.ToString();
	}

	public virtual void  Main()
	{
	}
}
