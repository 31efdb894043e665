/*
 * Listens for Crash, which moves this object to the Vector3 in the payload, and for Bouncy, which
 * destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class JunkCrash : MonoBehaviour
{
	private float countitDown;
	private float Interval;
	private bool interval;

	public virtual void  Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "Crash");
		
		NotificationCenter.DefaultCenter().AddObserver(this, "Bouncy");
		
		interval = false;
		
		countitDown = Time.time + 20f;
	}

	public virtual void  Update()
	{
		if (interval == true)
		{
			countitDown -= Time.time - Interval;
			
			if (countitDown > 20)
			{
				Destroy(gameObject);
			}
			
			Interval = Time.time;
		}
	}

	public virtual void  Crash(Notification note)
	{
		// fixedDeltaTime is global, so this sets the physics step to 0.02 seconds for every
		// rigidbody.
		Time.fixedDeltaTime = 0.020f;
		
		// The cast throws unless the payload is a boxed Vector3.
		transform.position = (Vector3) note.data;
	}

	public virtual void  Bouncy()
	{
		Destroy(gameObject);
	}

	public virtual void  Main()
	{
	}
}
