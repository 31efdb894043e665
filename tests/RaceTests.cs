/*
 * Covers the race: the countdown, the on-screen accelerator, brake and steering, the bike
 * controllers on the rigs SceneTest.Bike builds, the rider's pose, follow cameras, skidmark meshes
 * and the speed labels. The BikeChosen pref is set before a rig is built. Touches go in through
 * Host.Touch and take effect only once Host.Frame runs. Many tests post StartSession, Accelerate
 * or Brakes directly in place of the buttons.
 */
using UnityEngine;
using Xunit;

/// <summary>The countdown, the controls, riding the bikes and the speed shown.</summary>
public class RaceTests : SceneTest
{
	static int Shown(GetSpeed label)
	{
		// int.Parse throws on empty or fractional text, so every reading here must be a whole
		// number.
		return int.Parse(label.guiText.text);
	}

	/// <summary>One touch, then a frame more, so the bike reads what the buttons posted.</summary>
	static void Touch(float x, float y, TouchPhase phase)
	{
		Host.Touch(x, y, phase);
		Host.Frame();
		Host.Frame();
	}

	/// <summary>
	/// Began for one frame, then the given phase once per FrameStep until the time is covered, then
	/// Ended. The hold lasts the given time plus two frames.
	/// </summary>
	static void Hold(float x, float y, TouchPhase phase, float seconds)
	{
		Host.Touch(x, y, TouchPhase.Began);
		Host.Frame();
		for (float t = 0; t < seconds; t += Host.FrameStep)
		{
			Host.Touch(x, y, phase);
			Host.Frame();
		}
		Host.Touch(x, y, TouchPhase.Ended);
		Host.Frame();
	}

	[Fact]
	public void TheCountdownRunsFromFiveToGoThenStartsTheRace()
	{
		PlayerPrefs.SetInt("BikeChosen", 5);
		PlayerPrefs.SetInt("Audio", 2);
		Add<StartSession>("Session");
		StartTimer timer = Add<StartTimer>("Timer", typeof(GUIText));
		NewBikeSc bike = Bike<NewBikeSc>();
		Add<ButtonAccelerate>("Accelerate");
		CheerAudio cheer = Add<CheerAudio>("Cheer");
		CheerAudioStart crowd = Add<CheerAudioStart>("Crowd");
		Host.Frame();
		Assert.Equal("5", timer.guiText.text);
		Assert.Equal(1f, Time.timeScale);
		// A half-second hold on the accelerator during the countdown must leave throttle at 0.
		Hold(900, 100, TouchPhase.Stationary, 0.5f);
		Assert.Equal(0f, bike.throttle);
		// 1.1 s after "5" the label reads "3", 2.9 s later "GO", and 1.1 s after that the timer is
		// gone, 5.1 s of waits in all.
		Host.Wait(1.1f);
		Assert.Equal("3", timer.guiText.text);
		Host.Wait(2.9f);
		Assert.Equal("GO", timer.guiText.text);
		Assert.False(crowd.enabled);
		Host.Wait(1.1f);
		// Comparing with null is how these tests check that a component was removed.
		Assert.True(timer == null);
		Assert.True(Host.Playing(cheer.GetComponent<AudioSource>()));
		Touch(900, 100, TouchPhase.Began);
		Assert.Equal(1f, bike.throttle);
	}

	[Fact]
	public void OnlyTheCountdownForTheScreenWidthStays()
	{
		// At 1280 wide only StartTimerBig is expected to outlive the first frame. Six seconds on,
		// past the countdown, it is still there with no text.
		Host.SetScreen(1280, 720);
		StartTimer medium = Add<StartTimer>("Timer", typeof(GUIText));
		StartTimerBig big = Add<StartTimerBig>("TimerBig", typeof(GUIText));
		StartTimerSmall small = Add<StartTimerSmall>("TimerSmall", typeof(GUIText));
		Host.Frame();
		Assert.True(medium == null && small == null);
		Host.Wait(6f);
		Assert.True(big != null);
		Assert.Null(big.guiText.text);
	}

	[Fact]
	public void TheAcceleratorWorksOnceTheRaceStartsAndTheBrakeAfterTheFirstAcceleration()
	{
		PlayerPrefs.SetInt("BikeChosen", 5);
		NewBikeSc bike = Bike<NewBikeSc>();
		Add<ButtonAccelerate>("Accelerate");
		Add<Brakes>("Brakes");
		AcceleratorVisibility pedal = Add<AcceleratorVisibility>("Pedal");
		BrakeVisibility lever = Add<BrakeVisibility>("Lever");
		Host.Frame();
		// Before StartSession, touches at (100, 100) and (900, 100) move nothing. The throttles of
		// 1 and −1 that follow show that 900 is the accelerator and 100 the brake.
		Touch(100, 100, TouchPhase.Began);
		Touch(900, 100, TouchPhase.Began);
		Assert.Equal(0f, bike.throttle);
		Post("StartSession");
		Touch(900, 100, TouchPhase.Began);
		Assert.Equal(1f, bike.throttle);
		Touch(900, 100, TouchPhase.Ended);
		Assert.Equal(0f, bike.throttle);
		Touch(900, 100, TouchPhase.Began);
		// Ending the touch at (900, 740), off the accelerator, drops throttle to 0, and a fresh
		// touch there does not accelerate.
		Touch(900, 740, TouchPhase.Ended);
		Assert.Equal(0f, bike.throttle);
		Touch(900, 740, TouchPhase.Began);
		Assert.Equal(0f, bike.throttle);
		Touch(100, 100, TouchPhase.Began);
		Assert.Equal(-1f, bike.throttle);
		Touch(100, 100, TouchPhase.Stationary);
		Assert.Equal(-1f, bike.throttle);
		Post("Refresh");
		Assert.False(pedal.guiTexture.enabled || lever.guiTexture.enabled);
		Post("invisible");
		Assert.True(pedal.guiTexture.enabled && lever.guiTexture.enabled);
	}

	[Fact]
	public void TheSteeringButtonsCountTheirTouches()
	{
		Left left = Add<Left>("Left");
		Right right = Add<Right>("Right");
		left.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		right.guiTexture.pixelInset = new Rect(200, 0, 100, 100);
		Host.Frame();
		// Each tap is expected to add two: one tap on Left gives turnCount 2, and two taps on
		// Right give active 4.
		Tap(left.guiTexture);
		Tap(right.guiTexture);
		Tap(right.guiTexture);
		Assert.Equal(2, left.turnCount);
		Assert.Equal(4, right.active);
	}

	[Fact]
	public void TheSpeedRisesWhileTheAcceleratorIsHeldAndFallsUnderTheBrake()
	{
		PlayerPrefs.SetInt("BikeChosen", 5);
		NewBikeSc bike = Bike<NewBikeSc>();
		Add<ButtonAccelerate>("Accelerate");
		Add<Brakes>("Brakes");
		GetSpeed speed = Add<GetSpeed>("Speed", typeof(GUIText));
		BikeSound engine = Add<BikeSound>("Engine");
		Host.Frame();
		Post("StartSession");
		Hold(900, 100, TouchPhase.Stationary, 1f);
		int slow = Shown(speed);
		Hold(900, 100, TouchPhase.Stationary, 1f);
		int fast = Shown(speed);
		Assert.True(slow > 0 && fast > slow, slow + " then " + fast);
		Assert.True(engine.GetComponent<AudioSource>().pitch > 0.68f);
		// Half a second of brake must bring the shown speed under half the top reading, for
		// example from 40 to under 20. The bike must still have moved forward in z.
		Hold(100, 100, TouchPhase.Moved, 0.5f);
		Assert.True(Shown(speed) < fast / 2, fast + " then " + Shown(speed));
		Assert.True(bike.transform.position.z > 0);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AFreeBikeRidesOnTheNormalRigUnderTheAccelerator()
	{
		PlayerPrefs.SetInt("BikeChosen", 1);
		NormalBikeSc bike = Bike<NormalBikeSc>();
		// Both rigs are built, but with BikeChosen 1 only the normal one is expected to stay and
		// carry the throttle forward.
		NewBikeSc five = Bike<NewBikeSc>();
		Add<ButtonAccelerate>("Accelerate");
		GetSpeed speed = Add<GetSpeed>("Speed", typeof(GUIText));
		Host.Frame();
		Post("StartSession");
		Hold(900, 100, TouchPhase.Stationary, 1f);
		Assert.True(five == null && bike != null);
		Assert.True(Shown(speed) > 0 && bike.transform.position.z > 0, Shown(speed) + " at " + bike.transform.position);
	}

	[Fact]
	public void EachBikeStaysOnlyWhenChosenAndNamesItsCamera()
	{
		PlayerPrefs.SetInt("BikeChosen", 6);
		NormalBikeSc free = Bike<NormalBikeSc>();
		NewBikeSc five = Bike<NewBikeSc>();
		NewBikeScHarley six = Bike<NewBikeScHarley>();
		CameraEldaza eye = Add<CameraEldaza>("Camera", typeof(Camera));
		CameraEldazaios side = Add<CameraEldazaios>("SideCamera", typeof(Camera));
		Host.Frame();
		Host.Frame();
		Assert.True(free == null && five == null);
		Assert.True(six != null);
		// With the bike at (5, 0, 30), CameraEldaza is expected after 0.1 s at x 5, z 30 − 11 =
		// 19. The side camera sits at a fixed (42, 5.2, 40.2).
		six.transform.position = new Vector3(5, 0, 30);
		Host.Wait(0.1f);
		Assert.Equal(5f, eye.transform.position.x, 3);
		Assert.Equal(30f - 11f, eye.transform.position.z, 3);
		Assert.Equal(new Vector3(42, 5.2f, 40.2f).ToString(), side.transform.position.ToString());
		// After SteadyCam the eye stays at z 19 though the bike moved to 60. ResetCam jumps it to
		// (42, 106.2, 10.2), then 0.1 s later it follows at 60 − 11 = 49, pitched 6 degrees.
		Post("SteadyCam");
		six.transform.position = new Vector3(5, 0, 60);
		Host.Wait(0.1f);
		Assert.Equal(19f, eye.transform.position.z, 3);
		Post("ResetCam");
		Assert.Equal(new Vector3(42, 106.2f, 10.2f).ToString(), eye.transform.position.ToString());
		Host.Wait(0.1f);
		Assert.Equal(49f, eye.transform.position.z, 3);
		Assert.Equal(new Vector3(6, 0, 0).ToString(), eye.transform.eulerAngles.ToString());
	}

	[Fact]
	public void TheHarleyRidesTheSameWay()
	{
		PlayerPrefs.SetInt("BikeChosen", 6);
		NewBikeScHarley bike = Bike<NewBikeScHarley>();
		Host.Frame();
		// With no buttons, posted values alone drive the Harley. One second at 1 must pass a z
		// speed of 1, then half a second at −1 must more than halve it.
		Post("Accelerate", 1f);
		Host.Wait(1f);
		float fast = bike.rigidbody.velocity.z;
		Post("Brakes", -1f);
		Host.Wait(0.5f);
		Assert.True(fast > 1 && bike.rigidbody.velocity.z < fast / 2, fast + " then " + bike.rigidbody.velocity.z);
	}

	[Fact]
	public void AStuckBikeIsFlippedBackAfterItsResetTime()
	{
		PlayerPrefs.SetInt("BikeChosen", 5);
		NewBikeSc bike = Bike<NewBikeSc>();
		bike.rigidbody.isKinematic = true;
		Host.Frame();
		// The kinematic body cannot move under throttle. After about 1.7 s it is still at height
		// 0, and 0.2 s more lifts it to (0, 2.5, 2.5), so the reset time lies between those two.
		for (float t = 0; t < 1.7f; t += Host.FrameStep)
		{
			Post("Accelerate", 1f);
			Host.Frame();
		}
		Assert.Equal(0f, bike.transform.position.y);
		for (float t = 0; t < 0.2f; t += Host.FrameStep)
		{
			Post("Accelerate", 1f);
			Host.Frame();
		}
		Assert.Equal(new Vector3(0, 2.5f, 2.5f).ToString(), bike.transform.position.ToString());
	}

	[Fact]
	public void AtTheFinishTheBikeKeepsFullThrottleUntilItIsRemoved()
	{
		PlayerPrefs.SetInt("BikeChosen", 5);
		NewBikeSc bike = Bike<NewBikeSc>();
		Host.Frame();
		// FinishedLevel pins throttle at 1, and the bike keeps rolling until BikeDestroyA removes
		// it within a frame.
		Post("FinishedLevel");
		Host.Wait(0.5f);
		Assert.Equal(1f, bike.throttle);
		Assert.True(bike.rigidbody.velocity.z > 1);
		Post("BikeDestroyA");
		Host.Frame();
		Assert.True(bike == null);
	}

	[Fact]
	public void TheRiderLeansWithTheThrottleAndHoldsStillInTheAir()
	{
		Transform spine = Host.Add("Spine").transform;
		driverSpineControl rider = Add<driverSpineControl>("Rider");
		rider.spine = spine;
		Transform shoulder = Host.Add("Shoulder").transform;
		ShoulderLeft arm = Add<ShoulderLeft>("Arm");
		arm.shoulder = shoulder;
		Transform harleyShoulder = Host.Add("HarleyShoulder").transform;
		Add<ShoulderLeftH>("HarleyArm").transformRotation = harleyShoulder;
		Host.Frame();
		// A second at throttle 1 gives spine 11.55°, shoulder 8° and Harley shoulder 320°. Between
		// Jump and NOJump the brake leaves the spine alone. After NOJump the braked pose is spine
		// 27.55°, 16° further, and shoulders 352° and 331°.
		Post("Accelerate", 1f);
		Host.Wait(1f);
		Assert.Equal(11.55f, spine.localEulerAngles.x, 0.01f);
		Assert.Equal(8f, shoulder.localEulerAngles.x, 0.01f);
		Assert.Equal(320f, harleyShoulder.localEulerAngles.x, 0.01f);
		Post("Jump");
		Post("Brakes", -1f);
		Host.Wait(0.5f);
		Assert.Equal(11.55f, spine.localEulerAngles.x, 0.01f);
		Post("NOJump");
		Host.Wait(1f);
		Assert.Equal(27.55f, spine.localEulerAngles.x, 0.01f);
		Assert.Equal(352f, shoulder.localEulerAngles.x, 0.01f);
		Assert.Equal(331f, harleyShoulder.localEulerAngles.x, 0.01f);
	}

	[Fact]
	public void TheFollowCamerasTrackTheirTarget()
	{
		Transform target = Host.Add("Target").transform;
		target.position = new Vector3(0, 0, 100);
		Cameraiosimproved near = Add<Cameraiosimproved>("Near");
		near.target = target;
		CameraBumberJS bumper = Add<CameraBumberJS>("Bumper", typeof(Camera));
		bumper.target = target;
		RotateSlowly turning = Add<RotateSlowly>("Turning");
		// Precision 0 rounds before comparing. After three seconds the near camera is 3 short of
		// the target's z 100, the bumper camera 20 short, and RotateSlowly has turned 60 degrees
		// about y.
		Host.Wait(3f);
		Assert.Equal(97f, near.transform.position.z, 0);
		Assert.Equal(100f - 20f, bumper.transform.position.z, 1);
		Assert.Equal(60f, turning.transform.eulerAngles.y, 0);
	}

	[Fact]
	public void SkidmarksJoinEachMarkToTheLastIntoQuads()
	{
		Skidmarks marks = Add<Skidmarks>("Skidmarks");
		Host.Frame();
		// Each call passes the index the previous call returned, −1 for the first, and a negative
		// intensity returns −1. The three joined marks make two quads: 8 vertices and 2 × 2 × 3 =
		// 12 triangle indices. The last vertex takes the last mark's alpha of 0.5.
		int last = marks.AddSkidMark(Vector3.zero, Vector3.up, 2, -1);
		last = marks.AddSkidMark(new Vector3(0, 0, 1), Vector3.up, 1, last);
		last = marks.AddSkidMark(new Vector3(0, 0, 2), Vector3.up, 0.5f, last);
		Assert.Equal(-1, marks.AddSkidMark(Vector3.zero, Vector3.up, -1, last));
		Host.Frame();
		Mesh mesh = marks.GetComponent<MeshFilter>().mesh;
		Assert.Equal(8, mesh.vertices.Length);
		Assert.Equal(12, mesh.triangles.Length);
		Assert.Equal(0.5f, mesh.colors[7].a);
	}

	[Fact]
	public void TheSpeedLabelsForTheScreenShowWholeKilometresUntilPauseOrFinish()
	{
		GetSpeed speed = Add<GetSpeed>("Speed", typeof(GUIText));
		GetSpeedBig big = Add<GetSpeedBig>("SpeedBig", typeof(GUIText));
		GetSpeedSmaller small = Add<GetSpeedSmaller>("SpeedSmall", typeof(GUIText));
		LabelColSpeedLabel caption = Add<LabelColSpeedLabel>("Caption", typeof(GUIText));
		Host.Frame();
		Assert.True(big == null && small == null);
		Assert.Equal("SPEED:", caption.guiText.text);
		// 87.9 shows as "87", cut rather than rounded. While paused the label reads 0 though 50
		// arrives. After resuming it shows that 50 with no new post. After FinishedLevel it stays
		// at 0.
		Post("GetSp", 87.9f);
		Host.Frame();
		Assert.Equal("87", speed.guiText.text);
		Post("PauseSession");
		Post("GetSp", 50f);
		Host.Frame();
		Assert.Equal("0", speed.guiText.text);
		Post("ResumePauseSession");
		Host.Frame();
		Assert.Equal("50", speed.guiText.text);
		Post("FinishedLevel");
		Post("GetSp", 60f);
		Host.Frame();
		Assert.Equal("0", speed.guiText.text);
	}
}
