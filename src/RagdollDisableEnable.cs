/*
 * Keeps the rigidbody asleep and kinematic from Start until RagdollJunk. That handler yields a
 * 0.05 second wait, then makes the body dynamic and wakes it without adding any force.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RagdollDisableEnable : MonoBehaviour
{
	public virtual void  Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "RagdollJunk");
		
		GetComponent<Rigidbody>().Sleep();
		
		GetComponent<Rigidbody>().isKinematic = true;
	}

	public virtual IEnumerator  RagdollJunk()
	{
		yield return new WaitForSeconds(0.05f);
		
		GetComponent<Rigidbody>().isKinematic = false;
		
		GetComponent<Rigidbody>().WakeUp();
	}

	public virtual void  Main()
	{
	}
}
