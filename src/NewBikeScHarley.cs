/*
 * Drives a motorbike Rigidbody with Unity WheelColliders. Start builds colliders for the front and
 * rear wheel transforms, sets the center of mass, converts topSpeed from mph to m/s, and derives
 * gear speed bands and engine forces. Throttle and brake input arrive as NotificationCenter
 * messages whose data sets throttleInput, which Update copies into throttle unless input is
 * locked. Each FixedUpdate first decides from wheel contact whether the bike can drive and which
 * drag applies, then refreshes friction, drag, engine power and forward force. Update places and
 * spins the wheel graphics, picks the gear and posts the speed in km/h.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBikeScHarley : MonoBehaviour
{
	/// <summary>
	/// SetupWheel overwrites this with each wheel's renderer half-height, so the last wheel set up
	/// supplies the radius that every wheel's graphics use.
	/// </summary>
	private float wheelRadius = 0.4f;
	public float suspensionRange = 0.2f;
	public float suspensionDamper = 40f;
	public float suspensionSpringFront = 10000f;
	public float suspensionSpringRear = 14000f;
	public Vector3 dragMultiplier = new Vector3(0.1f, 3f, 1f);
	public float throttle = 0f;
	private float steer;
	private float tiltInput;
	public Transform centerOfMass;
	public Transform[] frontWheels;
	public Transform[] rearWheels;
	/// <summary>
	/// Four slots, filled front wheels first and then rear wheels.
	/// </summary>
	private Wheel[] wheels = new Wheel[4];
	private Wheel wheel;
	private WheelFrictionCurve wheelFrictionCurve;
	public float topSpeed = 350f;
	public int numberOfGears = 4;
	/// <summary>
	/// Seconds of slow Accelerate input before FlipCar runs.
	/// </summary>
	private float resetTime = 1.75f;
	private float resetTimer;
	private float[] engineForceValues;
	private float[] gearSpeeds;
	private int currentGear;
	private float currentEnginePower;
	private SoundController sound;
	private bool canSteer;
	private bool canDrive;
	private bool inputLocked;
	private float startTime;
	private float normPower;
	private float degToRad;
	private float stateTimer;
	private float dragX = 0.1f;
	private float dragY;
	private float dragZ;
	private float speed;
	/// <summary>
	/// Longitudinal drag while a wheel is grounded. It starts at 8000 and drops to 0.67 once
	/// Accelerate, Brakes or FinishedLevel runs.
	/// </summary>
	private float groundedDragZ = 8000f;
	/// <summary>
	/// Multiplies the rear wheel graphic's spin. Brakes sets it to 0, and the other paths restore
	/// it to 1.
	/// </summary>
	private float rearWheelSpinFactor = 1f;
	private Vector3 reservedVectorA;
	private Vector3 reservedVectorB;
	private int throttleInput;
	private int chosenBike;
	/// <summary>
	/// Counts up from -1 in UpdateWheelGraphics, ending at the last index visited.
	/// </summary>
	public float wheelIndex;

	public NewBikeScHarley()
	{
		degToRad = 0.017453292f;
	}

	public virtual void Start()
	{
		// Runs first. If BikeChosen is stored and is not 6, this object is destroyed.
		CheckCol();
		startTime = Time.time;
		CheckTimeScale();
		SetupWheelColliders();
		SetupCenterOfMass();
		// This must come before SetupGears, which works in m/s. For example, 350 mph becomes about
		// 156.46 m/s.
		topSpeed = Convert_Miles_Per_Hour_To_Meters_Per_Second(topSpeed);
		SetupGears();
		NotificationCenter.DefaultCenter().AddObserver(this, "Accelerate");
		NotificationCenter.DefaultCenter().AddObserver(this, "Brakes");
		NotificationCenter.DefaultCenter().AddObserver(this, "Reset");
		NotificationCenter.DefaultCenter().AddObserver(this, "BikeExplodeDetected");
		NotificationCenter.DefaultCenter().AddObserver(this, "BikeDestroy");
		NotificationCenter.DefaultCenter().AddObserver(this, "BikeDestroyA");
		NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
		throttle = 0f;
		throttleInput = 0;
		inputLocked = false;
		rearWheelSpinFactor = 1f;
	}

	public virtual void Update()
	{
		// Velocity in the bike's local frame, where z is forward speed, shared by the graphics and
		// the gear choice.
		Vector3 vector = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
		GetInput();
		UpdateWheelGraphics(vector);
		UpdateGear(vector);
		GetSpeed();
	}

	public virtual void FixedUpdate()
	{
		Vector3 vector = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
		// CalculateState runs first so that drag and throttle use this step's grounded state and
		// drag values.
		CalculateState();
		UpdateFriction(vector);
		UpdateDrag(vector);
		CalculateEnginePower(vector);
		ApplyThrottle(canDrive, vector);
	}

	public virtual void SetupWheelColliders()
	{
		SetupWheelFrictionCurve();
		int wheelSlot = 0;
		Transform[] array = frontWheels;
		// Front wheels take the first slots and rear wheels follow, so slot order reflects wheel
		// kind.
		for (int i = 0; i < array.Length; i++)
		{
			Transform wheelTransform = array[i];
			wheels[wheelSlot] = SetupWheel(wheelTransform, true);
			wheelSlot = wheelSlot + 1;
		}
		Transform[] array2 = rearWheels;
		for (int i = 0; i < array2.Length; i++)
		{
			Transform wheelTransform = array2[i];
			wheels[wheelSlot] = SetupWheel(wheelTransform, false);
			wheelSlot = wheelSlot + 1;
		}
	}

	public virtual void SetupWheelFrictionCurve()
	{
		wheelFrictionCurve = default(WheelFrictionCurve);
		// Slips are in radians: 40 degrees is about 0.698 and 80 degrees about 1.396.
		// UpdateFriction later replaces the extremum and asymptote values every physics step.
		wheelFrictionCurve.extremumSlip = 40f * degToRad;
		wheelFrictionCurve.extremumValue = 1f;
		wheelFrictionCurve.asymptoteSlip = 80f * degToRad;
		wheelFrictionCurve.asymptoteValue = 0.8f;
		wheelFrictionCurve.stiffness = 500f;
	}

	public virtual Wheel SetupWheel(Transform currentWheel, bool is_frontWheel)
	{
		GameObject wheelObject = new GameObject(currentWheel.name + " Collider");
		wheelObject.transform.position = currentWheel.position;
		wheelObject.transform.parent = transform;
		wheelObject.transform.rotation = currentWheel.rotation;
		WheelCollider wheelCollider = (wheelObject.AddComponent(typeof(WheelCollider)) as WheelCollider);
		wheelCollider.suspensionDistance = suspensionRange;
		// JointSpring is a struct, so a copy is edited and then assigned back to the collider.
		JointSpring jointSpring = wheelCollider.suspensionSpring;
		if (is_frontWheel)
		{
			jointSpring.spring = suspensionSpringFront;
		}
		else
		{
			jointSpring.spring = suspensionSpringRear;
		}
		jointSpring.damper = suspensionDamper;
		wheelCollider.suspensionSpring = jointSpring;
		wheel = new Wheel();
		wheel.cu = wheelCollider;
		wheelCollider.sidewaysFriction = wheelFrictionCurve;
		wheel.ࠁ = currentWheel;
		// Index 0 of GetComponentsInChildren is the wheel transform itself, so index 1 is the next
		// transform below it. That transform's renderer height sets the radius and is what gets
		// spun.
		wheel.cv = (((Component)currentWheel).GetComponentsInChildren(typeof(Transform))[1] as Transform);
		wheelRadius = wheel.cv.GetComponent<Renderer>().bounds.size.y / 2f;
		wheel.cu.radius = wheelRadius;
		if (is_frontWheel)
		{
			wheel.cw = true;
			// The front wheel is re-parented under a new Steer Column object placed at its pose
			// and parented to the bike.
			wheelObject = new GameObject(currentWheel.name + " Steer Column");
			wheelObject.transform.position = currentWheel.position;
			wheelObject.transform.rotation = currentWheel.rotation;
			wheelObject.transform.parent = transform;
			currentWheel.parent = wheelObject.transform;
		}
		else
		{
			wheel.ࡦ = true;
		}
		return wheel;
	}

	public virtual void SetupCenterOfMass()
	{
		if (centerOfMass != null)
		{
			GetComponent<Rigidbody>().centerOfMass = centerOfMass.localPosition;
		}
	}

	/// <summary>
	/// Each gear covers a quarter of the speed left over. With 156.46 m/s and 4 gears, the bands
	/// end near 39.12, 68.45, 90.46 and 106.96, so the top gear ends below topSpeed.
	/// </summary>
	public virtual void SetupGears()
	{
		engineForceValues = new float[numberOfGears];
		gearSpeeds = new float[numberOfGears];
		float num = topSpeed;
		for (int i = 0; i < numberOfGears; i++)
		{
			if (i > 0)
			{
				gearSpeeds[i] = num / 4f + gearSpeeds[i - 1];
			}
			else
			{
				gearSpeeds[i] = num / 4f;
			}
			num -= num / 4f;
		}
		// Ratio of topSpeed to the top gear's end, about 1.463 here. Each gear's force is its
		// speed squared times this ratio, so gear 0 is roughly 39.12 squared times 1.463, about
		// 2238.
		float num2 = topSpeed / gearSpeeds[gearSpeeds.Length - 1];
		for (int i = 0; i < numberOfGears; i++)
		{
			float num3 = gearSpeeds[i] * gearSpeeds[i];
			engineForceValues[i] = num3 * num2;
		}
	}

	public virtual void GetInput()
	{
		if (!inputLocked)
		{
			throttle = throttleInput;
			// Device tilt sideways. CheckRotation turns it into pitch while a wheel is airborne.
			tiltInput = Input.acceleration.x;
		}
	}

	public virtual void Accelerate(Notification notification)
	{
		// ApplyThrottle treats 1 as full drive and -1 as speed-scaled braking. Any other value
		// gives no force.
		throttleInput = System.Convert.ToInt32(notification.data);
		groundedDragZ = 0.67f;
		rearWheelSpinFactor = 1f;
		// speed is in km/h from GetSpeed. Below 1.25, each Accelerate call adds the frame time,
		// and FlipCar rights the bike once the total passes 1.75.
		if (speed >= 1.25f)
		{
			resetTimer = 0f;
		}
		else
		{
			resetTimer += Time.deltaTime;
			if (resetTimer > resetTime)
			{
				FlipCar();
			}
		}
	}

	public virtual void Brakes(Notification notification)
	{
		throttleInput = System.Convert.ToInt32(notification.data);
		// Stops the rear wheel graphic spinning while braking. Data 0 (release) restores the spin.
		rearWheelSpinFactor = 0f;
		groundedDragZ = 0.67f;
		if (throttleInput == 0)
		{
			groundedDragZ = 0.67f;
			rearWheelSpinFactor = 1f;
		}
	}

	public virtual void FlipCar()
	{
		// LookRotation with the default up keeps heading and pitch but clears roll. The bike is
		// then lifted 2.5 and moved 2.5 along world z, and its yaw is finally set to 0. Linear
		// velocity is left as it was.
		transform.rotation = Quaternion.LookRotation(transform.forward);
		transform.position = transform.position + Vector3.up * 2.5f;
		transform.position = transform.position + Vector3.forward * 2.5f;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		resetTimer = 0f;
		currentEnginePower = 0f;
		stateTimer = 0f;
		float z = 0f;
		Vector3 eulerAngles = transform.eulerAngles;
		eulerAngles.y = z;
		transform.eulerAngles = eulerAngles;
	}

	public virtual void UpdateWheelGraphics(Vector3 relativeVelocity)
	{
		wheelIndex = -1f;
		int i = 0;
		Wheel[] array = wheels;
		while (i < array.Length)
		{
			Wheel current = array[i];
			WheelCollider cu = current.cu;
			WheelHit hit = default(WheelHit);
			WheelHit wheelHit = hit;
			if (cu.GetGroundHit(out wheelHit))
			{
				// When grounded, the graphic is placed along the collider's up axis at wheelRadius
				// plus the hit point's local height. The contact point's velocity goes into da,
				// and into db in the wheel's local frame.
				current.ࠁ.localPosition = cu.transform.up * (wheelRadius + cu.transform.InverseTransformPoint(wheelHit.point).y);
				current.da = GetComponent<Rigidbody>().GetPointVelocity(wheelHit.point);
				current.db = current.ࠁ.InverseTransformDirection(current.da);
			}
			else
			{
				// When airborne, the graphic hangs suspensionRange below the collider. da shrinks
				// by 10 percent per frame, while db keeps its last value.
				current.ࠁ.position = cu.transform.position + -cu.transform.up * suspensionRange;
				current.da = current.da * 0.9f;
			}
			if (current.cw)
			{
				Vector3 localEulerAngles = current.ࠁ.parent.localEulerAngles;
				current.ࠁ.parent.localEulerAngles = localEulerAngles;
				// Spin rate is forward speed over radius in rad/s, times frame time, converted to
				// degrees. For example, 5 m/s with radius 0.4 gives 12.5 rad/s, about 716 degrees
				// per second.
				current.cv.Rotate(Vector3.right * (current.db.z / wheelRadius) * Time.deltaTime * 57.29578f);
			}
			else if (current.ࡦ)
			{
				Vector3 localEulerAngles2 = current.ࠁ.parent.localEulerAngles;
				current.ࠁ.parent.localEulerAngles = localEulerAngles2;
				// Same as the front wheel, scaled by rearWheelSpinFactor, so braking freezes the
				// rear graphic.
				current.cv.Rotate(Vector3.right * (current.db.z / wheelRadius * rearWheelSpinFactor) * Time.deltaTime * 57.29578f);
			}
			wheelIndex = wheelIndex + 1f;
			array[i] = current;
			i++;
		}
	}

	public virtual void UpdateGear(Vector3 relativeVelocity)
	{
		// Picks the highest band whose end the forward speed exceeds, and never goes above
		// numberOfGears - 1. For example, 70 m/s passes 39.12 and 68.45 but not 90.46, giving gear
		// 2.
		currentGear = 0;
		for (int i = 0; i < numberOfGears - 1; i++)
		{
			if (relativeVelocity.z > gearSpeeds[i])
			{
				currentGear = i + 1;
			}
		}
	}

	public virtual void UpdateDrag(Vector3 relativeVelocity)
	{
		// Quadratic drag opposing each local velocity axis, scaled per axis by dragX, dragY and
		// dragZ, which CalculateState sets.
		Vector3 vector = new Vector3(-relativeVelocity.x * Mathf.Abs(relativeVelocity.x), -relativeVelocity.y * Mathf.Abs(relativeVelocity.y), -relativeVelocity.z * Mathf.Abs(relativeVelocity.z));
		Vector3 vector2 = new Vector3(dragX, dragY, dragZ);
		Vector3 vector3 = Vector3.Scale(vector2, vector);
		// Sideways drag is scaled by topSpeed over 15 percent of total speed. Below 5 m/s
		// sideways, the linear -x times dragX replaces it.
		vector3.x *= topSpeed / (relativeVelocity.magnitude * 0.15f);
		if (Mathf.Abs(relativeVelocity.x) < 5f)
		{
			vector3.x = -relativeVelocity.x * vector2.x;
		}
		GetComponent<Rigidbody>().AddForce(transform.TransformDirection(vector3) * GetComponent<Rigidbody>().mass * Time.deltaTime);
	}

	public virtual void UpdateFriction(Vector3 relativeVelocity)
	{
		// Grip falls with sideways speed squared. For example, 20 m/s sideways gives 400, so the
		// extremum becomes 2600 and the asymptote 1300, both floored at 0.
		float num = (relativeVelocity.x * relativeVelocity.x);
		wheelFrictionCurve.extremumValue = Mathf.Clamp(3000f - num, 0f, 3000f);
		wheelFrictionCurve.asymptoteValue = Mathf.Clamp(1500f - (num / 2f), 0f, 1500f);
		Wheel[] array = wheels;
		for (int i = 0; i < array.Length; i++)
		{
			Wheel current = array[i];
			current.cu.sidewaysFriction = wheelFrictionCurve;
			current.cu.forwardFriction = wheelFrictionCurve;
		}
	}

	public virtual void CalculateEnginePower(Vector3 relativeVelocity)
	{
		// Power decays by 4000 per second with no throttle and by 3000 when throttle opposes
		// motion. Otherwise it grows by 80000 per second times the EvaluateNormPower factor.
		if (throttle == 0)
		{
			currentEnginePower -= Time.deltaTime * 4000f;
		}
		else if (HaveTheSameSign(relativeVelocity.z, throttle))
		{
			// Power as a fraction of top-gear force, times 10.
			normPower = currentEnginePower / engineForceValues[engineForceValues.Length - 1] * 10f;
			currentEnginePower += Time.deltaTime * 80000 * EvaluateNormPower(normPower);
		}
		else
		{
			currentEnginePower -= Time.deltaTime * 3000f;
		}
		// Clamps power into the current gear's band: 0 to gear 0's force, or from the previous
		// gear's force to this gear's force.
		if (currentGear == 0)
		{
			currentEnginePower = Mathf.Clamp(currentEnginePower, 0f, engineForceValues[0]);
		}
		else
		{
			currentEnginePower = Mathf.Clamp(currentEnginePower, engineForceValues[currentGear - 1], engineForceValues[currentGear]);
		}
	}

	public virtual void CalculateState()
	{
		// The flags reset each step and turn on when any front wheel (steer) or rear wheel (drive)
		// touches ground. Each wheel overwrites dragY and dragZ, so the last wheel in the array
		// decides the drag. Jump or NOJump is posted once per wheel.
		canDrive = false;
		canSteer = false;
		Wheel[] array = wheels;
		for (int i = 0; i < array.Length; i++)
		{
			Wheel current = array[i];
			if (current.cu.isGrounded)
			{
				if (current.cw)
				{
					canSteer = true;
				}
				if (current.ࡦ)
				{
					canDrive = true;
				}
				dragY = 1f;
				dragZ = groundedDragZ;
				NotificationCenter.DefaultCenter().PostNotification(this, "NOJump");
			}
			else
			{
				CheckRotation();
				NotificationCenter.DefaultCenter().PostNotification(this, "Jump");
			}
		}
	}

	public virtual void ApplyThrottle(bool canDrive, Vector3 relativeVelocity)
	{
		if (canDrive)
		{
			float num = 0f;
			float num2 = 0f;
			float num3 = 0f;
			// Drive scale: 1 for full throttle. For -1, it is speed over 50 signed by direction,
			// so 25 km/h forward gives 0.5. Any other input gives 0 and no force.
			if (throttleInput == 1)
			{
				num3 = 1f;
			}
			else if (throttleInput == -1)
			{
				num3 = speed * Mathf.Sign(relativeVelocity.z);
				num3 /= 50f;
			}
			else
			{
				num3 = 0f;
			}
			// Mathf.Sign returns 1 for 0, so a stationary bike counts as moving with positive
			// throttle. With -1 while moving forward, the signs differ and gear 0's force pushes
			// backward, scaled by speed.
			if (HaveTheSameSign(relativeVelocity.z, throttle))
			{
				num = Mathf.Sign(throttle) * currentEnginePower * GetComponent<Rigidbody>().mass;
			}
			else
			{
				num2 = Mathf.Sign(throttle) * engineForceValues[0] * GetComponent<Rigidbody>().mass;
			}
			GetComponent<Rigidbody>().AddForce(transform.forward * Time.deltaTime * (num + num2) * num3);
		}
	}

	public virtual float Convert_Miles_Per_Hour_To_Meters_Per_Second(float milesPerHour)
	{
		// Metres per second in one mile per hour.
		return milesPerHour * 0.4470400118827820f;
	}

	public virtual bool HaveTheSameSign(float first, float second)
	{
		return (Mathf.Sign(first) == Mathf.Sign(second)) ? true : false;
	}

	public virtual float EvaluateNormPower(float normPower)
	{
		// Boost factor: 10 at normPower 0, falling to 1 at normPower 1. Above that it keeps
		// falling and reaches 0 near 2.11.
		return normPower >= 1f ? 1.9f - normPower * 0.9f : 10f - normPower * 9f;
	}

	public virtual float GetGearState()
	{
		Vector3 vector = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
		float num = currentGear != 0 ? gearSpeeds[currentGear - 1] : 0f;
		// Position within the current band, mapped so that gear g spans 0.1g to 1. For example,
		// gear 1 halfway between 39.12 and 68.45 gives 0.5 × 0.9 + 0.1 = 0.55.
		return (vector.z - num) / (gearSpeeds[currentGear] - num) * (1f - currentGear * 0.1f) + currentGear * 0.1f;
	}

	public virtual void CheckRotation()
	{
		// Called once per airborne wheel per physics step. It pitches the bike by tilt × 24
		// degrees per second and sets airborne drag values.
		GetComponent<Rigidbody>().transform.Rotate(Vector3.right * (Time.deltaTime * tiltInput * 24f));
		dragZ = 1.25f;
		dragY = 2.8f;
	}

	public virtual void GetSpeed()
	{
		// m/s times 3.6 gives km/h. The result is posted each frame as GetSp and compared against
		// 1.25 in Accelerate.
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		NotificationCenter.DefaultCenter().PostNotification(this, "GetSp", speed);
	}

	public virtual void Reset()
	{
		// Moves to a fixed spawn point, clears rotation, velocities and engine state, then posts
		// ResetCam.
		transform.position = new Vector3(0f, 101f, 0f);
		Vector3 zero = Vector3.zero;
		Quaternion rotation = transform.rotation;
		rotation.eulerAngles = zero;
		transform.rotation = rotation;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		resetTimer = 0f;
		currentEnginePower = 0f;
		stateTimer = 0f;
		NotificationCenter.DefaultCenter().PostNotification(this, "ResetCam");
	}

	public virtual void BikeDestroy()
	{
		// Posts the crash notifications before locking input and destroying the bike.
		NotificationCenter.DefaultCenter().PostNotification(this, "PauseAudio");
		NotificationCenter.DefaultCenter().PostNotification(this, "PauseSession");
		NotificationCenter.DefaultCenter().PostNotification(this, "Crash");
		NotificationCenter.DefaultCenter().PostNotification(this, "SteadyCam");
		inputLocked = true;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void BikeDestroyA()
	{
		inputLocked = true;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void FinishedLevel()
	{
		// With input locked, GetInput no longer overwrites throttle, so the bike keeps full
		// forward throttle.
		inputLocked = true;
		groundedDragZ = 0.67f;
		rearWheelSpinFactor = 1f;
		throttleInput = 1;
		throttle = 1f;
	}

	public virtual void CheckTimeScale()
	{
		// Both branches set the scale to 1.
		if (Time.timeScale == 0)
		{
			Time.timeScale = 1f;
		}
		else
		{
			Time.timeScale = 1f;
		}
	}

	public virtual void CheckCol()
	{
		if (PlayerPrefs.HasKey("BikeChosen"))
		{
			// Only value 6 keeps this bike. It then posts SetCam with 6 and ChangeDriverCol. If
			// the key is absent, nothing happens.
			chosenBike = PlayerPrefs.GetInt("BikeChosen");
			if (chosenBike != 6)
			{
				destroy();
			}
			if (chosenBike == 6)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "SetCam", 6);
				NotificationCenter.DefaultCenter().PostNotification(this, "ChangeDriverCol");
			}
		}
	}

	public virtual void destroy()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
		// Sizes wheels from the inspector arrays and looks up a SoundController on this transform.
		wheels = new Wheel[frontWheels.Length + rearWheels.Length];
		sound = (transform.GetComponent(typeof(SoundController)) as SoundController);
	}
}
