/*
 * Freezes the rigidbody in Start until RagdollJunk. That handler yields 0.05 seconds, then frees
 * the body and applies an explosion with force 2000 and radius 100.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RigidCars : MonoBehaviour
{
public float pushForce;
public float pushRange;
public Vector3 explodePos;

	public RigidCars()
	{
		pushForce = 2000f;
		pushRange = 100f;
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
		
		// The centre is the local position moved 20 units lower on z, with y unchanged.
		explodePos = transform.localPosition;
		
		explodePos.z = explodePos.z - 20;
		
		GetComponent<Rigidbody>().AddExplosionForce(pushForce, explodePos, pushRange, 2);
	}

	public virtual void  Main()
	{
	}
}
