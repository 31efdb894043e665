/*
 * Covers the pause button and its panel, the bike crash, the game-over buttons, the track triggers
 * and small helpers. Each test adds its components to one scene and drives them with taps, trigger
 * entries, hits and posts. Pause works only after PlayGame, and the panel buttons answer only
 * after Refresh while time is slowed. A Track hit on a detector under the bike rig is the crash:
 * the explosion pieces move to the rig, Explode is posted, the timer freezes and game over follows
 * two seconds later.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The pause panel, the crash and game over, the track triggers and helpers.</summary>
public class PauseCrashTests : SceneTest
{
	[Fact]
	public void APauseTapStopsTimeAndShowsThePanelAndASecondResumes()
	{
		Timer timer = Add<Timer>("Timer", typeof(GUIText));
		Pause pause = Add<Pause>("Pause");
		PausedNormal paused = Add<PausedNormal>("Paused", typeof(GUIText));
		Refreshback restart = Add<Refreshback>("Restart");
		SideBar side = Add<SideBar>("Side", typeof(GUITexture));
		ResumeGUI resume = Add<ResumeGUI>("Resume");
		Host.Frame();
		// Before PlayGame a pause tap is ignored and time keeps running at 1.
		Tap(pause.guiTexture);
		Assert.Equal(1f, Time.timeScale);
		Post("StartSession");
		Post("PlayGame");
		Host.Wait(1f);
		Tap(pause.guiTexture);
		// Pausing slows time to 0.0005 instead of stopping it. It also swaps in the resume
		// texture, writes PAUSED.., hides the timer text and shows the restart, side bar and
		// resume pieces.
		Assert.Equal(0.0005f, Time.timeScale);
		Assert.Equal("resumeTexture", pause.guiTexture.texture.name);
		Assert.Equal("PAUSED..", paused.guiText.text);
		Assert.Null(timer.guiText.text);
		Assert.True(restart.guiTexture.enabled && side.guiTexture.enabled && resume.guiTexture.enabled);
		Tap(pause.guiTexture);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(paused.guiText.text);
		Assert.False(restart.guiTexture.enabled || side.guiTexture.enabled || resume.guiTexture.enabled);
		Host.Wait(1f);
		// The timer counted 1 s before the pause and 1 s after it; the range allows for the little
		// time that passes at the slowed scale.
		Assert.InRange(float.Parse(timer.guiText.text), 2f, 2.1f);
	}

	[Fact]
	public void TheResumeButtonOfThePanelResumesTheRace()
	{
		ResumeGUI resume = Add<ResumeGUI>("Resume");
		Pause pause = Add<Pause>("Pause");
		Host.Frame();
		Post("PlayGame");
		Tap(pause.guiTexture);
		// The panel's resume button resumes the race just as the pause button would, and hides
		// itself.
		Tap(resume.guiTexture);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(resume.guiTexture.enabled);
	}

	[Theory]
	[InlineData(typeof(Refreshback), "MainEmptyScene")]
	[InlineData(typeof(LoadMainMenu), "LevelMenu")]
	[InlineData(typeof(ShopVis), "StoreNew")]
	[InlineData(typeof(BikesGuiVisibility), "StoreNew")]
	[InlineData(typeof(HowToplay), "HowToPlayMainA")]
	public void EachPanelButtonLeadsOnOnlyWhileThePanelShows(Type button, string scene)
	{
		GUITexture image = Host.Add("Button", button).transform.guiTexture;
		Host.Frame();
		// Without the panel the tap loads nothing; the panel needs the slowed time scale and a
		// Refresh.
		Tap(image);
		Assert.Null(Host.Scene);
		Time.timeScale = 0.0005f;
		Post("Refresh");
		Tap(image);
		Host.Wait(0.1f);
		Assert.Equal(scene, Host.Scene);
	}

	[Fact]
	public void ThePauseZoneStopsTime()
	{
		EldazaPause zone = Add<EldazaPause>("Zone");
		Host.Frame();
		Host.Enter(zone.gameObject);
		// The zone slows time to 0.0000001 rather than stopping it at 0.
		Assert.Equal(0.0000001f, Time.timeScale);
	}

	[Fact]
	public void ACrashBlowsUpTheBikeStopsTheRaceAndOffersGameOver()
	{
		PlayerPrefs.SetInt("BikeChosen", 3);
		PlayerPrefs.SetInt("DriverChosen", 4);
		NormalBikeSc rig = Bike<NormalBikeSc>();
		// The rig sits at (1, 2, 3), so the explosion, blast and junk can be seen moving there.
		rig.transform.position = new Vector3(1, 2, 3);
		CarCollisionDetect body = Add<CarCollisionDetect>("Detector");
		body.transform.parent = rig.transform;
		Explosion explosion = Add<Explosion>("Explosion", typeof(Detonator));
		BlastPosition blast = Add<BlastPosition>("Blast");
		JunkCrash junk = Add<JunkCrash>("Junk");
		RagdollBike wreck = Add<RagdollBike>("Wreck", typeof(Rigidbody));
		RigidCars car = Add<RigidCars>("Car", typeof(Rigidbody));
		RagdollDisableEnable rider = Add<RagdollDisableEnable>("Rider", typeof(Rigidbody));
		ChangeBikeColor1 bike = Add<ChangeBikeColor1>("Bike", typeof(MeshRenderer));
		ChangeDriverColor1 driver = Add<ChangeDriverColor1>("Driver", typeof(MeshRenderer));
		Timer timer = Add<Timer>("Timer", typeof(GUIText));
		PausedNormal paused = Add<PausedNormal>("Paused", typeof(GUIText));
		GameOver over = Add<GameOver>("GameOver", typeof(GUITexture));
		GameOverYES again = Add<GameOverYES>("Yes");
		again.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		Listener listener = Add<Listener>("Listener");
		Host.Frame();
		Post("StartSession");
		Post("PlayGame");
		Host.Wait(1f);
		// The Track hit is the crash, and the timer stops at the 1 s already run.
		Host.Hit(body.gameObject, "Track");
		Assert.Equal(new Vector3(1, 2, 3).ToString(), explosion.transform.position.ToString());
		Assert.Equal(1, explosion.GetComponent<Detonator>().explosions);
		Assert.Equal(new Vector3(1, 2, 3).ToString(), blast.transform.position.ToString());
		Assert.Equal(new Vector3(1, 2, 3).ToString(), junk.transform.position.ToString());
		Assert.Contains("Explode", listener.heard);
		Assert.Equal("bike3", bike.renderer.material.mainTexture.name);
		Assert.Equal("driver3", driver.renderer.material.mainTexture.name);
		Assert.Equal("1", timer.guiText.text);
		Host.Wait(0.1f);
		// After 0.1 s the rig and the paused label are gone, the wreck and car are moving, and the
		// rider's ragdoll is no longer kinematic.
		Assert.True(rig == null && paused == null);
		Assert.True(wreck.rigidbody.velocity.magnitude > 0 && car.rigidbody.velocity.magnitude > 0);
		Assert.False(rider.rigidbody.isKinematic);
		// Game over is not offered yet, so this tap does nothing. After 2 s the panel shows, and
		// the same tap reloads the race through MainEmptyScene.
		Tap(again.guiTexture);
		Assert.Null(Host.Scene);
		Host.Wait(2f);
		Assert.True(over.guiTexture.enabled && again.guiTexture.enabled);
		Assert.Equal("1", timer.guiText.text);
		Tap(again.guiTexture);
		Host.Wait(0.2f);
		Assert.Equal("MainEmptyScene", Host.Scene);
	}

	[Fact]
	public void TheOtherGameOverButtonsLeadToTheStoreOrTheFullPack()
	{
		LoadingScreen loading = Add<LoadingScreen>("Loading");
		GameOverUnlockAndPlayALLDiscount all = Add<GameOverUnlockAndPlayALLDiscount>("All");
		all.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		Host.Frame();
		// This Crash carries a position argument, and the buttons answer only after the 2 s
		// game-over delay.
		Post("Crash", Vector3.zero);
		Host.Wait(2f);
		Tap(all.guiTexture);
		// The full-pack button brings up the loading overlay instead of loading a scene.
		Assert.True(loading.guiTexture.enabled);
		foreach (Type button in new[] { typeof(GameOverNO), typeof(GameOverGetANewBike) })
		{
			GUITexture image = Host.Add("Button", button).transform.guiTexture;
			image.pixelInset = new Rect(0, 0, 100, 100);
			Host.Frame();
			Post("Crash", Vector3.zero);
			Host.Wait(2f);
			Tap(image);
			Assert.Equal("StoreNew", Host.Scene);
			// Loading another scene starts the next button in a fresh scene.
			Application.LoadLevel("ONE");
			Host.Frame();
		}
	}

	[Fact]
	public void HittingTheTrackCrashesNeitherNewBikeButDropsTheFollowMount()
	{
		PlayerPrefs.SetInt("BikeChosen", 5);
		NewBikeSc bike = Bike<NewBikeSc>();
		Host.Add("NormalBikeNeck");
		CarCollisionDetect detector = Add<CarCollisionDetect>("Detector");
		CarFollowCollision mount = Add<CarFollowCollision>("Mount");
		BikeCollision contact = Add<BikeCollision>("Contact");
		BikeExplosion bang = Add<BikeExplosion>("Bang");
		Host.Frame();
		// For bike 5 the detector is moved to local (0, 2.4, 0.8) in the first frame.
		Assert.Equal(new Vector3(0, 2.4f, 0.8f).ToString(), detector.transform.localPosition.ToString());
		// A Road hit keeps the follow mount. A Track hit removes it but leaves the new bike alive,
		// unlike the normal bike's crash.
		Host.Hit(detector.gameObject, "Road");
		Host.Frame();
		Assert.True(mount != null);
		Host.Hit(detector.gameObject, "Track");
		Host.Frame();
		Assert.True(mount == null);
		Assert.True(bike != null);
		Host.Hit(contact.gameObject, "Track");
		Host.Hit(bang.gameObject, "Track");
		// The contact part logs its average angle, 180 for this hit, and the explosion part logs
		// Explosion.
		Assert.Contains("avg angle:180", Host.Log);
		Assert.Contains("Explosion", Host.Log);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheTrackTriggersPostTheirNotificationsAndResetReloadsTheTrack()
	{
		Listener listener = Add<Listener>("Listener");
		GameObject zones = Host.Add("Zones", typeof(LoopAlert), typeof(triggerEldaza), typeof(triggerEldazaA), typeof(EndOfRoadEldaza), typeof(trigger));
		ResetCubee reset = Add<ResetCubee>("Reset");
		Host.Frame();
		// One entry into the object with five trigger components posts all five notifications in
		// the listed order, and trigger logs Collision Problem.
		Host.Enter(zones);
		Assert.Equal(new[] { "LoopAlert", "JumpReady", "JumpDone", "EndOfRoad 1", "sendReset" }, listener.heard);
		Assert.Contains("Collision Problem", Host.Log);
		PlayerPrefs.SetInt("TrackSelected", 9);
		// With track 9 selected the reset reloads nothing; with track 7 selected it reloads SEVEN.
		Host.Enter(reset.gameObject);
		Host.Frame();
		Assert.Null(Host.Scene);
		PlayerPrefs.SetInt("TrackSelected", 7);
		Host.Enter(reset.gameObject);
		Host.Frame();
		Assert.Equal("SEVEN", Host.Scene);
	}

	[Fact]
	public void OnlyOneWaterObjectShowsAtATime()
	{
		Renderer inside = Host.Add("Inside", typeof(MeshRenderer)).renderer;
		Renderer outside = Host.Add("Outside", typeof(MeshRenderer)).renderer;
		ShowOnlyOneWaterObject water = Add<ShowOnlyOneWaterObject>("Water");
		// Both objects must be assigned before the first frame, which shows the outside object and
		// hides the inside one.
		water.insideObject = inside.gameObject;
		water.outsideObject = outside.gameObject;
		Host.Frame();
		Assert.True(outside.enabled && !inside.enabled);
		// Entering swaps to the inside object, and leaving swaps back.
		Host.Enter(water.gameObject);
		Assert.True(inside.enabled && !outside.enabled);
		Host.Exit(water.gameObject);
		Assert.True(outside.enabled && !inside.enabled);
	}

	[Fact]
	public void TheMeasureLinesFitTheScreenAndTheCounterShowsTheFrameRate()
	{
		Host.SetScreen(800, 600);
		Measure line = Add<Measure>("Line", typeof(GUITexture));
		Measure1 line1 = Add<Measure1>("Line1", typeof(GUITexture));
		FPSA fps = Add<FPSA>("Fps", typeof(GUIText));
		// After 0.6 s, with 0.02 s per host frame, the counter reads 1 / 0.02 = 50.00; the 800 x
		// 600 screen sets the line insets.
		Host.Wait(0.6f);
		Assert.Equal(new Rect(0, 321.875f, 800, 1.5625f).ToString(), line.guiTexture.pixelInset.ToString());
		Assert.Equal(318.75f, line1.guiTexture.pixelInset.y, 2);
		Assert.Equal("50.00", fps.guiText.text);
	}
}
