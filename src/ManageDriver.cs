/*
 * After a 0.4 second wait, stores driver 4 under "DriverChosen", saves the preferences and posts
 * "SelectionProcessDriver" with that number to observers.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class ManageDriver : MonoBehaviour
{
	private int tempDriver = 4;

	public virtual IEnumerator  Start ()
	{

		tempDriver = 4;
		yield return new WaitForSeconds(0.4f);
		DriverSelected();
		yield return null;
	}
	
	
	public virtual void  DriverSelected ()
	{
	
		PlayerPrefs.SetInt("DriverChosen",tempDriver);
		PlayerPrefs.Save();

		NotificationCenter.DefaultCenter().PostNotification(this,"SelectionProcessDriver",tempDriver);
	
	}
	
	public virtual void  Main ()
	{
	}
}
