using System;
using UnityEngine;

[Serializable]
public class FlagWorks : MonoBehaviour
{
	private Cloth Flag;

	/// <summary>
	/// Flag is private and never assigned here, so this needs it set elsewhere.
	/// </summary>
	public virtual void  FlagPlayGame()
	{
		Flag.enabled = true;
	}

	public virtual void  Main()
	{
	}
}
