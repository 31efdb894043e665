/*
 * Loading label in cyan that is rewritten every frame. When "Test" arrives, the message is
 * replaced with the stored "BikeChosen" number.
 */
using UnityEngine;
using System;

[Serializable]
public class am : MonoBehaviour
{
	private int Play;
	private string PlayMe;

	private float ms;
	private float Ms;
	private int Chosen;
	
	
	public void Start () 
	{
		guiText.material.color = Color.cyan;
	
		NotificationCenter.DefaultCenter().AddObserver(this,"Test");
		PlayMe = "Loading Eldaza";
	}
	
	public void Update () 
	{
		guiText.text = PlayMe;
	}
	
	
	public void Test(Notification _notification)
	{
		Chosen = PlayerPrefs.GetInt("BikeChosen");
		// A missing key reads as 0, so the label then shows "0".
		PlayMe = (Chosen).ToString();
	}
	
	
}
