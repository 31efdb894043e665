/*
 * Tilts transformRotation's local x with the throttle input carried by Accelerate and Brakes
 * notifications, and eases it back to rest when that input is zero. A Jump notification holds the
 * angle until NOJump arrives, and the held angle is still written every frame.
 */
using UnityEngine;

[System.Serializable]
public class ShoulderLeftH : MonoBehaviour
{

	/// <summary>
	/// Holds the latest value from either notification; Steer uses only its sign.
	/// </summary>
	private float v;

	public Transform transformRotation;
	private Vector3 v3Rotation;
	private float jump;
	
	
	
	
	public virtual void Start()
	{
		// x starts at its rest angle, 325; Steer moves it toward 320 or 331 from there.
		v3Rotation = transformRotation.localEulerAngles;
		v3Rotation.x = 325;
		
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
		
		
		if(jump == 0){
			if (v > 0)
			{
				// At 40 degrees per second, going from 325 to 320 takes 0.125 seconds, and going
				// to 331 under braking takes 0.15 seconds.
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
			if(v == 0){
				if(v3Rotation.x > 325){
					// The angle returns at half speed, 20 degrees per second, and is clamped so it
					// never passes 325.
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
		
		// Written every frame, even while jumping, so the bone stays pinned to the stored angle.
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
