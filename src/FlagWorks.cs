using System;
using UnityEngine;

[Serializable]
public class FlagWorks : MonoBehaviour
{
	private Cloth Flag;

	/// <summary>
	/// Takes the cloth beside it and waits for the checkered flag.
	/// </summary>
	public virtual void  Start()
	{
		Flag = (Cloth)GetComponent(typeof(Cloth));
		NotificationCenter.DefaultCenter().AddObserver(this, "FlagPlayGame");
	}

	/// <summary>
	/// Posted by CheckeredFlag when the bike passes it.
	/// </summary>
	public virtual void  FlagPlayGame()
	{
		Flag.enabled = true;
	}

	public virtual void  Main()
	{
	}
}
