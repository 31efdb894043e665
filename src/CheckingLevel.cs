/*
 * Has Start, Update and Main methods, all with empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckingLevel : MonoBehaviour
{
	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}

	public virtual void  Main()
	{
	}
}
