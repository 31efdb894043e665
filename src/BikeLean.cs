using UnityEngine;

[System.Serializable]
public class BikeLean : MonoBehaviour
{
	
	public Transform bikeTransform;
	private float speed;
	// Use this for initialization
	public virtual void Start()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		// Both called methods are empty, so this script has no effect yet.
		GetInput();
		Steer();
		
	}
	
	
	public virtual void GetInput()
	{
		
		
		
	}
	
	public virtual void Steer()
	{
		

		
	}
}
