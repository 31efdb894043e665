/*
 * Shell behaviour that subscribes to the "CameraChange" notification but does nothing when it
 * arrives.
 */
using UnityEngine;
using System;

[Serializable]
public class EnableDisableTerrain : MonoBehaviour
{
	
	public void Start () 
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"CameraChange");
	}
	
	
	public void Update () 
	{
	}
	
	
	public void CameraChange()
	{
		
	}
	
	
}
