/*
 * Drives a physics bike. Start builds the wheel colliders and a gear table, and incoming
 * notifications set throttleInput. Update copies that input into throttle, animates the wheel
 * meshes and picks a gear. FixedUpdate turns the state into friction, drag and engine force on the
 * rigidbody. Methods share state through fields: CalculateState sets canDrive and the drag
 * coefficients that UpdateDrag and ApplyThrottle read in the same step, UpdateGear picks the band
 * that CalculateEnginePower clamps to, and GetSpeed's speedKmh feeds Accelerate and ApplyThrottle.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBikeSc : MonoBehaviour {
    /// <summary>
    /// Each SetupWheel call overwrites this from its mesh height, so the last wheel set up gives
    /// the radius that every wheel uses for collider size and spin.
    /// </summary>
    private float wheelRadius;
    public float suspensionRange;
    public float suspensionDamper;
    public float suspensionSpringFront;
    public float suspensionSpringRear;
    public Vector3 dragMultiplier;
    public float throttle;
    private float steer;
    private float tilt;
    public Transform centerOfMass;
    public Transform[] frontWheels;
    public Transform[] rearWheels;
    private Wheel[] wheels;
    private Wheel newWheel;
    private WheelFrictionCurve wheelFrictionCurve;
    public float topSpeed;
    public int numberOfGears;
    private float resetTime;
    private float resetTimer;
    /// <summary>
    /// SetupGears fills this and gearSpeeds with one entry per gear: gearSpeeds holds ascending
    /// forward-speed thresholds in m/s, and this array holds the matching engine force caps.
    /// </summary>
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
    private float handbrakeTime;
    private float dragX;
    private float dragY;
    private float dragZ;
    private float speedKmh;
    private float groundDragZ;
    private float rearWheelSpin;
    private Vector3 relativeVelocity;
    private Vector3 previousVelocity;
    private int throttleInput;
    private int chosenBike;
    public float wheelIndex;

    /// <summary>
    /// topSpeed is in miles per hour until Start converts it, and degToRad is pi/180. groundDragZ
    /// starts at 8000 and only drops to 0.67 once Accelerate, Brakes or FinishedLevel runs.
    /// </summary>
    public NewBikeSc() {
        wheelRadius   = 0.40f;
        suspensionRange   = 0.2f;
        suspensionDamper   = 40;
        suspensionSpringFront   = 10000;
        suspensionSpringRear   = 14000;
        dragMultiplier   = new Vector3(0.1f, 3, 1);
        topSpeed   = 350;
        numberOfGears   = 4;
        resetTime   = 1.75f;
        degToRad   = 0.017453292f;
        dragX   = 0.1f;
        groundDragZ   = 8000;
        rearWheelSpin   = 1;
    }
    /// <summary>
    /// topSpeed must be converted to m/s before SetupGears, so the gear thresholds match the local
    /// velocities that UpdateGear compares. CheckCol may call Destroy, which Unity defers to the
    /// end of the frame, so the rest of Start still runs. The observed names match the handler
    /// methods below.
    /// </summary>
    public virtual void Start() {
        CheckCol();
        startTime = Time.time;
        CheckTimeScale();
        SetupWheelColliders();
        SetupCenterOfMass();
        topSpeed = Convert_Miles_Per_Hour_To_Meters_Per_Second(topSpeed);
        SetupGears();
        NotificationCenter.DefaultCenter().AddObserver(this, "Accelerate");
        NotificationCenter.DefaultCenter().AddObserver(this, "Brakes");
        NotificationCenter.DefaultCenter().AddObserver(this, "Reset");
        NotificationCenter.DefaultCenter().AddObserver(this, "BikeExplodeDetected");
        NotificationCenter.DefaultCenter().AddObserver(this, "BikeDestroy");
        NotificationCenter.DefaultCenter().AddObserver(this, "BikeDestroyA");
        NotificationCenter.DefaultCenter().AddObserver(this, "FinishedLevel");
        throttle   = 0;
        throttleInput   = 0;
        inputLocked = false;
        rearWheelSpin   = 1;
    }
    public virtual void Update() {
        // Velocity is taken in the bike's local space, so z is forward speed and x is sideways
        // slide.
        Vector3 velocity = transform.InverseTransformDirection(rigidbody.velocity);
        GetInput();
        UpdateWheelGraphics(velocity);
        UpdateGear(velocity);
        GetSpeed();
    }
    public virtual void FixedUpdate() {
        Vector3 velocity = transform.InverseTransformDirection(rigidbody.velocity);
        CalculateState();
        UpdateFriction(velocity);
        UpdateDrag(velocity);
        CalculateEnginePower(velocity);
        ApplyThrottle(canDrive, velocity);
    }
    /// <summary>
    /// wheels must already have frontWheels.Length + rearWheels.Length slots, which Main sizes.
    /// Front wheels fill the first slots and rear wheels the rest.
    /// </summary>
    public virtual void SetupWheelColliders() {
        SetupWheelFrictionCurve();
        int i = 0;
        Transform[] transformArray = frontWheels;
        foreach(Transform item in transformArray) {
            wheels[i] = SetupWheel(item, true);
            i++;
        }
        Transform[] transformArray1 = rearWheels;
        foreach(Transform item1 in transformArray1) {
            wheels[i] = SetupWheel(item1, false);
            i++;
        }
    }
    /// <summary>
    /// The slip limits are 40 and 80 degrees converted to radians. These extremum and asymptote
    /// values hold only until the first UpdateFriction overwrites them.
    /// </summary>
    public virtual void SetupWheelFrictionCurve() {
        WheelFrictionCurve curve = new WheelFrictionCurve();
        wheelFrictionCurve = curve;
        wheelFrictionCurve.extremumSlip = 40 * degToRad;
        wheelFrictionCurve.extremumValue = 1;
        wheelFrictionCurve.asymptoteSlip = 80 * degToRad;
        wheelFrictionCurve.asymptoteValue = 0.8f;
        wheelFrictionCurve.stiffness = 500;
    }
    public virtual Wheel SetupWheel(Transform wheel_transform, bool steer) {
        // The collider lives on a new child of the bike at the wheel's pose. Its suspension spring
        // comes from the front or rear stiffness, depending on steer.
        GameObject go = new GameObject(wheel_transform.name + " Collider");
        go.transform.position = wheel_transform.position;
        go.transform.parent = transform;
        go.transform.rotation = wheel_transform.rotation;
        WheelCollider collider = go.AddComponent(typeof(WheelCollider)) as WheelCollider;
        collider.suspensionDistance = suspensionRange;
        JointSpring spring = collider.suspensionSpring;
        if(steer) spring.spring = suspensionSpringFront; else spring.spring = suspensionSpringRear;
        spring.damper = suspensionDamper;
        collider.suspensionSpring = spring;
        Wheel wheel = new Wheel();
        newWheel = wheel;
        newWheel.cu = collider;
        collider.sidewaysFriction = wheelFrictionCurve;
        newWheel.ࠁ = wheel_transform;
        // GetComponentsInChildren includes the wheel's own Transform at index 0, so index 1 is its
        // first child, and that child's renderer height halved becomes the radius.
        newWheel.cv = (Transform)wheel_transform.GetComponentsInChildren(typeof(Transform))[1];
        wheelRadius = newWheel.cv.renderer.bounds.size.y / 2;
        newWheel.cu.radius = wheelRadius;
        if(steer) {
            newWheel.cw = true;
            // The wheel Transform is reparented under this new object at the same pose, so for
            // these wheels item.ࠁ.parent is this object rather than the bike.
            go = new GameObject(wheel_transform.name + " Steer Column");
            go.transform.position = wheel_transform.position;
            go.transform.rotation = wheel_transform.rotation;
            go.transform.parent = transform;
            wheel_transform.parent = go.transform;
        } else newWheel.ࡦ = true;
        return newWheel;
    }
    public virtual void SetupCenterOfMass() {
        if(centerOfMass != null) rigidbody.centerOfMass = centerOfMass.localPosition;
    }
    /// <summary>
    /// Each gear adds a quarter of the speed still left. With topSpeed 100 this gives thresholds
    /// 25, 43.75, 57.81 and 68.36. Each cap is the gear speed squared times 100/68.36, about 1.463,
    /// so the first cap is about 914.
    /// </summary>
    public virtual void SetupGears() {
        engineForceValues = new float[numberOfGears];
        gearSpeeds = new float[numberOfGears];
        float max_speed_to_use = topSpeed;
        int i = 0;
        while(i < numberOfGears) {
            if(i > 0) gearSpeeds[i] = (max_speed_to_use / 4) + gearSpeeds[i - 1]; else gearSpeeds[i] = (max_speed_to_use / 4);
            max_speed_to_use = max_speed_to_use - (max_speed_to_use / 4);
            i++;
        }
        float multiplier_to_use = topSpeed / gearSpeeds[gearSpeeds.Length - 1];
        i = 0;
        while(i < numberOfGears) {
            float true_max_speed = gearSpeeds[i] * gearSpeeds[i];
            engineForceValues[i] = true_max_speed * multiplier_to_use;
            i++;
        }
    }
    /// <summary>
    /// While input is locked, throttle and tilt keep their last values. FinishedLevel relies on
    /// this to hold full throttle.
    /// </summary>
    public virtual void GetInput() {
        if(inputLocked == false) {
            throttle = throttleInput;
            tilt = Input.acceleration.x;
        }
    }
    public virtual void Accelerate(Notification soldier) {
        // Notification data is converted to an int, so this handler expects something like 1 or 0.
        throttleInput = System.Convert.ToInt32(soldier.data);
        groundDragZ = 0.67f;
        rearWheelSpin   = 1;
        // The timer only advances on calls that arrive while speed is under 1.25 km/h. After 1.75
        // s of such calls the bike is flipped upright, and any faster call clears it.
        if(speedKmh < 1.25f) {
            resetTimer += Time.deltaTime;
            if(resetTimer > resetTime) FlipCar();
        } else resetTimer = 0;
    }
    public virtual void Brakes(Notification soldier) {
        throttleInput = System.Convert.ToInt32(soldier.data);
        // Zero stops the rear wheel mesh from spinning in UpdateWheelGraphics. A release, where
        // the input is 0, restores the spin.
        rearWheelSpin   = 0;
        groundDragZ = 0.67f;
        if(throttleInput == 0) {
            groundDragZ = 0.67f;
            rearWheelSpin   = 1;
        }
    }
    public virtual void FlipCar() {
        // LookRotation with the default up vector removes roll while keeping the heading. The bike
        // is then lifted 2.5 up and moved 2.5 along world z.
        transform.rotation = Quaternion.LookRotation(transform.forward);
        transform.position = transform.position + (Vector3.up * 2.5f);
        transform.position = transform.position + (Vector3.forward * 2.5f);
        rigidbody.angularVelocity = Vector3.zero;
        resetTimer = 0;
        currentEnginePower = 0;
        handbrakeTime = 0;
        float j = 0;
        // Yaw is forced to 0 after the lift, so the bike ends up facing world forward.
        Vector3 eulerAngles = transform.eulerAngles; eulerAngles.y = j; transform.eulerAngles = eulerAngles;
    }
    public virtual void UpdateWheelGraphics(Vector3 local_velocity) {
        // Starts at -1 so the first increment makes it 0 for the first wheel.
        wheelIndex = -1;
        foreach(Wheel item in wheels) {
            wheelIndex += 1;
            WheelCollider wCol = item.cu;
            WheelHit ground_hit = new WheelHit();
            if(wCol.GetGroundHit(out ground_hit)) {
                // The hit point's local y is negative below the collider, so the mesh sits one
                // radius above the contact point along the collider's up axis.
                item.ࠁ.localPosition = wCol.transform.up * (wheelRadius + wCol.transform.InverseTransformPoint(ground_hit.point).y);
                item.da = rigidbody.GetPointVelocity(ground_hit.point);
                item.db = item.ࠁ.InverseTransformDirection(item.da);
            } else {
                // In the air the mesh hangs at full suspension travel, and the stored velocity
                // decays by 10% each frame.
                item.ࠁ.position = wCol.transform.position + ((-wCol.transform.up) * suspensionRange);
                item.da = item.da * 0.9f;
            }
            if(item.cw) {
                Vector3 eulerAngles = item.ࠁ.parent.localEulerAngles; item.ࠁ.parent.localEulerAngles = eulerAngles;
                // Forward speed over radius gives radians per second, and 57.29578 turns it into
                // degrees. At 10 m/s with radius 0.4 that is 25 rad/s, about 1432 degrees per
                // second.
                item.cv.Rotate(Vector3.right * ((item.db.z / wheelRadius) * Time.deltaTime) * 57.29578f);
            } else if(item.ࡦ) {
                Vector3 eulerAngles1 = item.ࠁ.parent.localEulerAngles; item.ࠁ.parent.localEulerAngles = eulerAngles1;
                item.cv.Rotate(Vector3.right * ((item.db.z / wheelRadius * rearWheelSpin   ) * Time.deltaTime) * 57.29578f);
            }
        }
    }
    /// <summary>
    /// currentGear becomes the number of thresholds exceeded and never goes above numberOfGears-1.
    /// With thresholds 25, 43.75 and 57.81, a forward speed of 50 gives gear 2.
    /// </summary>
    public virtual void UpdateGear(Vector3 local_velocity) {
        currentGear = 0;
        for(var i = 0; i < numberOfGears - 1; i++) if(local_velocity.z > gearSpeeds[i]) currentGear = i + 1;
    }
    public virtual void UpdateDrag(Vector3 local_velocity) {
        // Drag grows with the square of each local velocity component and opposes its sign.
        Vector3 upsetting_velocity = new Vector3(-local_velocity.x * Mathf.Abs(local_velocity.x), -local_velocity.y * Mathf.Abs(local_velocity.y), -local_velocity.z * Mathf.Abs(local_velocity.z));
        Vector3 drag_force = new Vector3(dragX, dragY, dragZ);
        Vector3 drag_to_add = Vector3.Scale(drag_force, upsetting_velocity);
        // Sideways drag is scaled by topSpeed over a fraction of total speed. Below 5 m/s of
        // sideways slide, the next line replaces it with a linear term.
        drag_to_add.x = drag_to_add.x * (topSpeed / (local_velocity.magnitude * 0.15f));
        if(Mathf.Abs(local_velocity.x) < 5) drag_to_add.x = -local_velocity.x * drag_force.x;
        // The force is multiplied by mass and deltaTime, so the coefficients act per unit mass.
        rigidbody.AddForce(transform.TransformDirection(drag_to_add) * rigidbody.mass * Time.deltaTime);
    }
    public virtual void UpdateFriction(Vector3 local_velocity) {
        // Grip falls with the square of sideways slide. At 20 m/s, sq_vel is 400, giving 2600 and
        // 1300. From about 54.8 m/s the extremum reaches 0. The same curve is applied to both
        // forward and sideways friction on every wheel.
        float sq_vel = local_velocity.x * local_velocity.x;
        wheelFrictionCurve.extremumValue = Mathf.Clamp(3000 - sq_vel, 0, 3000);
        wheelFrictionCurve.asymptoteValue = Mathf.Clamp(1500 - sq_vel / 2, 0, 1500);
        foreach(Wheel item in wheels) {
            item.cu.sidewaysFriction = wheelFrictionCurve;
            item.cu.forwardFriction = wheelFrictionCurve;
        }
    }
    public virtual void CalculateEnginePower(Vector3 local_velocity) {
        // With no throttle, power bleeds at 4000/s. Throttle against the direction of travel
        // bleeds it at 3000/s. Matching throttle adds up to 80000/s, scaled by EvaluateNormPower.
        if(throttle == 0) currentEnginePower = currentEnginePower - (Time.deltaTime * 4000); else if(HaveTheSameSign(local_velocity.z, throttle)) {
            // Current power is taken relative to the top-gear cap, times 10. It is 1 at a tenth of
            // that cap.
            normPower = currentEnginePower / engineForceValues[engineForceValues.Length - 1] * 10;
            currentEnginePower = currentEnginePower + (Time.deltaTime * 80000 * EvaluateNormPower(normPower));
        } else currentEnginePower = currentEnginePower - (Time.deltaTime * 3000);
        // Power is held inside the current gear's band: 0 to the first cap in gear 0, otherwise
        // the previous cap to this gear's cap.
        if(currentGear == 0) currentEnginePower = Mathf.Clamp(currentEnginePower, 0, engineForceValues[0]); else currentEnginePower = Mathf.Clamp(currentEnginePower, engineForceValues[currentGear - 1], engineForceValues[currentGear]);
    }
    public virtual void CalculateState() {
        canDrive = false;
        canSteer = false;
        // Each wheel sets the drag and posts a notification in turn, so the last wheel in the
        // array decides dragY and dragZ. Each airborne wheel rotates the bike once more.
        foreach(Wheel item in wheels) if(item.cu.isGrounded) {
            if(item.cw) canSteer = true;
            if(item.ࡦ) canDrive = true;
            dragY = 1f;
            dragZ = groundDragZ;
            NotificationCenter.DefaultCenter().PostNotification(this, "NOJump");
        } else {
            CheckRotation();
            NotificationCenter.DefaultCenter().PostNotification(this, "Jump");
        }
    }
    /// <summary>
    /// Force is only applied when a wheel flagged during setup as rear is grounded, which is what
    /// canDrive records.
    /// </summary>
    public virtual void ApplyThrottle(bool is_grounded, Vector3 local_velocity) {
        if(is_grounded) {
            float power_acc = 0;
            float power_start = 0;
            float dir = 0;
            // Forward input uses full strength. Brake input scales by speed over 50: 25 km/h
            // forward gives 0.5, so the braking force shrinks as the bike slows.
            if(throttleInput == 1) dir = 1; else if(throttleInput == -1) {
                dir = speedKmh * Mathf.Sign(local_velocity.z);
                dir /= 50;
            } else dir = 0;
            // When velocity and throttle differ in sign, as when braking while moving forward, the
            // first-gear cap is used as a fixed force instead of the current engine power.
            if(HaveTheSameSign(local_velocity.z, throttle)) power_acc = Mathf.Sign(throttle) * currentEnginePower * rigidbody.mass; else power_start = Mathf.Sign(throttle) * engineForceValues[0] * rigidbody.mass;
            rigidbody.AddForce(transform.forward * Time.deltaTime * (power_acc + power_start) * dir);
        }
    }
    public virtual float Convert_Miles_Per_Hour_To_Meters_Per_Second(float miles_per_hour) {
        return miles_per_hour * 0.44704f;
    }
    public virtual bool HaveTheSameSign(float a, float b) {
        // Mathf.Sign returns 1 for zero, so a standstill counts as positive.
        return (Mathf.Sign(a) == Mathf.Sign(b)) ? true : false;
    }
    /// <summary>
    /// Returns the progress through the current gear band, offset by 0.1 per gear. In gear 1 with
    /// band 25 to 43.75, a speed of 34.375 gives 0.5 × 0.9 + 0.1 = 0.55.
    /// </summary>
    public virtual float GetGearState() {
        Vector3 local_velocity = transform.InverseTransformDirection(rigidbody.velocity);
        float lower_limit = (currentGear == 0) ? 0 : gearSpeeds[currentGear - 1];
        return (((local_velocity.z - lower_limit) / (gearSpeeds[currentGear] - lower_limit)) * (1 - currentGear * 0.1f)) + (currentGear * 0.1f);
    }
    public virtual void CheckRotation() {
        // Accelerometer tilt pitches the bike in the air at 22 degrees per second per unit of
        // tilt, and air drag replaces the ground drag.
        rigidbody.transform.Rotate(Vector3.right * (Time.deltaTime * tilt * 22));
        dragZ = 1.25f;
        dragY = 2.8f;
    }
    public virtual void GetSpeed() {
        // Speed is taken from the full velocity, with m/s × 3.6 giving km/h.
        speedKmh = rigidbody.velocity.magnitude * 3.6f;
        NotificationCenter.DefaultCenter().PostNotification(this, "GetSp", speedKmh );
    }
    public virtual void Reset() {
        // Places the bike at a fixed spawn point with zero rotation and no motion, then asks the
        // camera to reset.
        transform.position = new Vector3(0, 101, 0);
        Vector3 eulerAngles = Vector3.zero; Quaternion rotation = transform.rotation; rotation.eulerAngles = eulerAngles; transform.rotation = rotation;
        rigidbody.velocity = Vector3.zero;
        rigidbody.angularVelocity = Vector3.zero;
        resetTimer = 0;
        currentEnginePower = 0;
        handbrakeTime = 0;
        NotificationCenter.DefaultCenter().PostNotification(this, "ResetCam");
    }
    public virtual float EvaluateNormPower(float ream_speed) {
        // This is piecewise linear and meets at 1. Below 1 it falls from 10 to 1. From 1 it falls
        // by 0.9 per unit, reaching 0.1 at 2 and going negative past about 2.11.
        return (ream_speed >= 1) ? 1.9f - ream_speed * 0.9f : 10 - ream_speed * 9;
    }
    public virtual void BikeDestroy() {
        // Input is locked before the pause, crash and camera notifications, and the object is
        // destroyed at the end of the frame.
        inputLocked = true;
        NotificationCenter.DefaultCenter().PostNotification(this, "PauseAudio");
        NotificationCenter.DefaultCenter().PostNotification(this, "PauseSession");
        NotificationCenter.DefaultCenter().PostNotification(this, "Crash");
        NotificationCenter.DefaultCenter().PostNotification(this, "SteadyCam");
        UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void BikeDestroyA() {
        // Same as BikeDestroy but without posting any notifications.
        inputLocked = true;
        UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void FinishedLevel() {
        // Input is locked with throttle held at 1, so the bike keeps driving forward under the
        // ground drag of 0.67.
        inputLocked = true;
        groundDragZ = 0.67f;
        rearWheelSpin   = 1;
        throttleInput = 1;
        throttle = 1;
    }
    public virtual void CheckTimeScale() {
        // Both branches leave the time scale at 1.
        if(Time.timeScale == 0) Time.timeScale = 1; else Time.timeScale = 1;
    }
    public virtual void CheckCol() {
        // Without the saved key nothing happens. Any value other than 5 destroys this bike, and 5
        // sets up the camera and driver.
        if(PlayerPrefs.HasKey("BikeChosen")) {
            chosenBike = PlayerPrefs.GetInt("BikeChosen");
            if(chosenBike != 5) destroy();
            if(chosenBike == 5) {
                NotificationCenter.DefaultCenter().PostNotification(this, "SetCam", 5);
                NotificationCenter.DefaultCenter().PostNotification(this, "ChangeDriverCol");
            }
        }
    }
    public virtual void destroy() {
        UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void Main() {
        // Sizes the wheels array that SetupWheelColliders fills, so this must run before Start.
        wheels = new Wheel[frontWheels.Length + rearWheels.Length];
        sound = (SoundController)transform.GetComponent(typeof(SoundController));
    }
}
