using UnityEngine;

[System.Serializable]
public class ShoulderLeftH : MonoBehaviour
{

	private float v;

	public Transform transformRotation;
	private Vector3 v3Rotation;
	private float jump;
	
	
	
	
	public virtual void Start()
	{
		// x starts at 0, but each Update sets it to 325 after Steer runs.
		v3Rotation = transformRotation.localEulerAngles;
		v3Rotation.x = 0;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"Accelerate");
		NotificationCenter.DefaultCenter().AddObserver(this,"Brakes");
		
		NotificationCenter.DefaultCenter().AddObserver(this,"Jump");
		NotificationCenter.DefaultCenter().AddObserver(this,"NOJump");

	}
	
	public virtual void Accelerate (Notification nc)
	{
		v = (float)nc.data;
	}
	
	public virtual void Brakes (Notification nc)
	{
		v = (float)nc.data;
	}
	
	
	
	
	
	// Update is called once per frame
	public virtual void Update()
	{
		Steer();
		
		// Steer has already run, so x is 325 when the next frame starts. A single frame therefore
		// moves only 40 * deltaTime from 325, so the 320 and 331 limits are reached only on long
		// frames.
		v3Rotation.x = 325;
		
	}
	public virtual void GetInput()
	{
		
		v = Input.GetAxis("Vertical");
		
		
	}
	
	public virtual void Steer()
	{
		
		
		// While jumping, no change is made and the last angle is written again each frame.
		if(jump == 0){
			if (v > 0)
			{
				v3Rotation.x -= Time.deltaTime* 40;
				
				if(v3Rotation.x < 320){
					v3Rotation.x = 320;
				}
				
				
			}
			
			if (v < 0)
			{
				v3Rotation.x += Time.deltaTime * 40;
				
				if(v3Rotation.x > 331){
					v3Rotation.x = 331;
				}
				
			}
			// With no input the angle eases back toward 325 at 20 degrees a second without
			// overshooting.
			if(v == 0){
				if(v3Rotation.x > 325){
					v3Rotation.x -= Time.deltaTime * 20;
					if(v3Rotation.x < 325){
						v3Rotation.x = 325;
					}
				}
				if(v3Rotation.x < 325){
					v3Rotation.x += Time.deltaTime * 20;
					if(v3Rotation.x > 325){
						v3Rotation.x = 325;
					}
				}
			}
			
			
			
			
		}
		
		transformRotation.localEulerAngles = v3Rotation;
		
	}

	public virtual void Jump ()
	{
		jump = 1;
	}

	public virtual void NOJump ()
	{
		jump = 0;
	}
}
