/*
 * All three methods have empty bodies, so attaching this component has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class RevmobGarvaDex : MonoBehaviour
{
	public virtual void EnableiAds()
	{
	}
	public virtual void Main()
	{
	}
	public virtual void Start()
	{
	}
}
