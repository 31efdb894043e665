/*
 * Holds the rigidbody asleep and kinematic from Start. On RagdollJunk it yields a 0.05 second
 * wait, makes the body dynamic, wakes it and applies an explosion centred 10 units below its world
 * position and 20 units lower on z.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RagdollBike : MonoBehaviour
{
public float pushForce;
public float pushRange;
public Vector3 explodePos;

	public RagdollBike()
	{
		pushForce = 16000f;
		pushRange = 8800f;
	}

	public virtual void  Start()
	{
		GetComponent<Rigidbody>().Sleep();
		GetComponent<Rigidbody>().isKinematic = true;
		
		NotificationCenter.DefaultCenter().AddObserver(this, "RagdollJunk");
	}

	public virtual IEnumerator  RagdollJunk()
	{
		yield return new WaitForSeconds(0.05f);
		
		GetComponent<Rigidbody>().isKinematic = false;
		
		GetComponent<Rigidbody>().WakeUp();
		
		explodePos = transform.position;
		
		explodePos.y = explodePos.y - 10;
		
		explodePos.z = explodePos.z - 20;
		
		GetComponent<Rigidbody>().AddExplosionForce(pushForce, explodePos, pushRange, 2);
	}

	public virtual void  Main()
	{
	}
}
