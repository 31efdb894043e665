/*
 * Follows the relay scenes that load a race or a menu, and the loading overlays, checking
 * Host.Scene after a frame and overlay visibility as host time moves. The race path runs from
 * BeforeMainEmptyScene to MainEmptyScene to the track scene named by TrackSelected.
 */
using UnityEngine;
using Xunit;

/// <summary>The loading scenes move on to the next scene, and the loading overlays come and go.</summary>
public class LoadingTests : SceneTest
{
	[Fact]
	public void ARaceIsLoadedThroughTheEmptyScenesIntoTheChosenTrack()
	{
		PlayerPrefs.SetInt("TrackSelected", 12);
		Add<BeforeMainEmptyScene>("BeforeMainEmptyScene");
		Host.Frame();
		Assert.Equal("MainEmptyScene", Host.Scene);
		Add<MainEmptySceneLoading>("Loading");
		Host.Frame();
		Assert.Equal("TWELVE", Host.Scene);
		// Loading a track also sets the physics step to 0.03 s.
		Assert.Equal(0.03f, Time.fixedDeltaTime);
	}

	/// <summary>
	/// A selection below 1 loads the first track, scene names keep their own spelling (NINTEEN),
	/// and anything above 30 leads to the store.
	/// </summary>
	[Theory]
	[InlineData(0, "ONE")]
	[InlineData(19, "NINTEEN")]
	[InlineData(30, "THIRTY")]
	[InlineData(31, "StoreNew")]
	public void TheEmptySceneTakesTheTrackSceneOrTheStoreAboveThirty(int track, string scene)
	{
		PlayerPrefs.SetInt("TrackSelected", track);
		Add<MainEmptySceneLoading>("Loading");
		Host.Frame();
		Assert.Equal(scene, Host.Scene);
	}

	[Fact]
	public void TheRelayScenesMoveOnAndShowTheirPicture()
	{
		GUITexture picture = Add<EmptySceneLoading>("Loading").guiTexture;
		Host.Frame();
		Assert.Equal("StoreNew2", Host.Scene);
		// While moving on, the relay scene shows its loading picture at a fixed inset.
		Assert.Equal("simpleLoading", picture.texture.name);
		Assert.Equal(new Rect(256, 313, 512, 142).ToString(), picture.pixelInset.ToString());
		Add<EmptySceneLoadingMainMenu>("Loading");
		Host.Frame();
		Assert.Equal("LevelMenuA", Host.Scene);
		Add<OnlyMe>("OnlyMe");
		Host.Frame();
		Assert.Equal("StoreNew2", Host.Scene);
		Add<OnlyMeMainMenu>("OnlyMe");
		Host.Frame();
		Assert.Equal("LevelMenuA", Host.Scene);
	}

	[Fact]
	public void TheSpinnerTurns()
	{
		MainMenuLOADING spinner = Add<MainMenuLOADING>("Spinner");
		Host.Frame();
		Host.Frame();
		// After two frames of turning, z must be 320 degrees to within one decimal place.
		Assert.Equal(320f, spinner.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void TheStartOverlayShowsThenHidesAfterThreeSeconds()
	{
		Loading1 overlay = Add<Loading1>("Loading1");
		Host.Frame();
		Assert.True(overlay.guiTexture.enabled);
		Host.Wait(2.9f);
		// The overlay is still visible at 2.9 s and gone at 3.1 s, so it hides at three seconds.
		Assert.True(overlay.guiTexture.enabled);
		Host.Wait(0.2f);
		Assert.False(overlay.guiTexture.enabled);
	}

	[Fact]
	public void TheLoadingOverlayShowsOnLoadingUntilNotLoadingOrFiveSeconds()
	{
		LoadingScreen overlay = Add<LoadingScreen>("LoadingScreen");
		Host.Frame();
		Assert.False(overlay.guiTexture.enabled);
		Post("Loading");
		Assert.True(overlay.guiTexture.enabled);
		Post("NotLoading");
		Assert.False(overlay.guiTexture.enabled);
		Post("Loading");
		// Without NotLoading the overlay hides on its own: still shown at 4.9 s, gone by 5.1 s.
		Host.Wait(4.9f);
		Assert.True(overlay.guiTexture.enabled);
		Host.Wait(0.2f);
		Assert.False(overlay.guiTexture.enabled);
	}
}
