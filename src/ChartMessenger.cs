/*
 * Registers for the name ChartBoosterShow in Start, and its handler re-sends that name by
 * SendMessage to its own GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class ChartMessenger : MonoBehaviour
{
	public ChartMessenger()
	{
	}

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "ChartBoosterShow");
	}

	public virtual void ChartBoosterShow()
	{
		this.gameObject.SendMessage("ChartBoosterShow", SendMessageOptions.RequireReceiver);
	}
}
