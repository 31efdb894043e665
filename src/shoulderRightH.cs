/*
 * Tilts transformRotation's local x with the throttle input carried by Accelerate and Brakes
 * notifications, and eases it back to rest when that input is zero. A Jump notification holds the
 * angle until NOJump arrives, and the held angle is still written every frame.
 */
using UnityEngine;

[System.Serializable]
public class ShoulderRightH : MonoBehaviour
{
	/// <summary>
	/// Holds the latest value from either notification; Steer uses only its sign.
	/// </summary>
	private float v;
	
	private float speed;
	
	public Transform transformRotation;
	private Vector3 v3Rotation;
	private float jump;
	
	
	
	public virtual void Start()
	{
		// x starts at its rest angle, 328; Steer moves it toward 321 or 332 from there.
		v3Rotation = transformRotation.localEulerAngles;
		v3Rotation.x = 328;
		
		NotificationCenter.DefaultCenter().AddObserver(this,"Accelerate");
		NotificationCenter.DefaultCenter().AddObserver(this,"Brakes");
		
		NotificationCenter.DefaultCenter().AddObserver(this,"Jump");
		NotificationCenter.DefaultCenter().AddObserver(this,"NOJump");
		
	}
	
	public virtual void Accelerate (Notification nc)
	{
		// nc.data must hold a boxed float, or this cast throws.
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
		
	}
	public virtual void GetInput()
	{
		
		v = Input.GetAxis("Vertical");
		
		
	}
	
	public virtual void Steer()
	{
		
		
		// While jumping, v still updates but is ignored, so the pose resumes from the held angle
		// after NOJump.
		if(jump == 0){
			if (v > 0)
			{
				// From 328, reaching 321 takes 7 / 40 = 0.175 seconds, and reaching 332 under
				// braking takes 0.1 seconds.
				v3Rotation.x -= Time.deltaTime* 40;
				
				if(v3Rotation.x < 321){
					v3Rotation.x = 321;
				}
				
				
			}
			
			if (v < 0)
			{
				v3Rotation.x += Time.deltaTime * 40;
				
				if(v3Rotation.x > 332){
					v3Rotation.x = 332;
				}
				
			}
			if(v == 0){
				if(v3Rotation.x > 328){
					// The angle returns at half speed, 20 degrees per second, and is clamped so it
					// never passes 328.
					v3Rotation.x -= Time.deltaTime * 20;
					if(v3Rotation.x < 328){
						v3Rotation.x = 328;
					}
				}
				if(v3Rotation.x < 328){
					v3Rotation.x += Time.deltaTime * 20;
					if(v3Rotation.x > 328){
						v3Rotation.x = 328;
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
