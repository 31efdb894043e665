using UnityEngine;
using System;

/// <summary>
/// This component defines only empty Unity hooks, so attaching it adds no behaviour.
/// </summary>
[Serializable]
public class CollisionDetection : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Main() {}
}
