/*
 * Runs the older selection scripts through whole flows. Each test starts from the world
 * SceneTest's constructor resets, builds the scene objects and runs one Host.Frame before anything
 * else. It then posts the choices a picker would send and taps GUI textures. Last, it checks the
 * prefs, texture names, texts and Host.Scene that result.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The older selection screen. Nothing in the game posts the level, track, driver and bike
/// choices these scripts wait for (CheckLevel, TrackLevel, DriverSelected, BikeSelected, Test), so
/// the tests post them as the missing pickers would.
/// </summary>
public class OldSelectionTests : SceneTest
{
	[Fact]
	public void AFreeTrackIsUnlockedChosenAndLaunched()
	{
		BuyTrack track = Add<BuyTrack>("Track");
		SelectLevelPLAY play = Add<SelectLevelPLAY>("Play");
		GUIText level = Add<CheckLevelText>("Level", typeof(GUIText)).guiText;
		Add<ChooseTrack>("ChooseTrack", typeof(GUITexture));
		Add<ChartMessenger>("Chart");
		Host.Frame();
		// Track three arrives as a float and has no pref yet. One tap on the track button is
		// expected to unlock it (TRACKTHREE becomes 1) and choose it (TrackChosen becomes 3).
		Post("TrackLevel", 3f);
		Assert.False(PlayerPrefs.HasKey("TRACKTHREE"));
		Tap(track.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("TRACKTHREE"));
		Assert.Equal(3, PlayerPrefs.GetInt("TrackChosen"));
		Assert.Equal("Track1Selected", track.guiTexture.texture.name);
		// CheckLevel carries the same 3, so the Play tap is expected to load scene "3", and the
		// CheckLevelText label to show that number.
		Post("CheckLevel", 3f);
		Tap(play.guiTexture);
		Assert.Equal("3", Host.Scene);
		Assert.Equal("3", level.text);
	}

	[Fact]
	public void ALockedLevelOpensTheStore()
	{
		SelectLevelPLAY play = Add<SelectLevelPLAY>("Play");
		Host.Frame();
		Post("CheckLevel", 4f);
		// Level 4 counts as locked. The Play button switches to lock_texture right after the post,
		// and a tap opens the Store scene, not a track.
		Assert.Equal("lock_texture", play.guiTexture.texture.name);
		Tap(play.guiTexture);
		Assert.Equal("Store", Host.Scene);
	}

	[Fact]
	public void AFreeDriverAndAFreeBikeAreUnlockedThenChosen()
	{
		BuyDriver driver = Add<BuyDriver>("Driver");
		DifferentDrivers face = Add<DifferentDrivers>("Face", typeof(GUITexture));
		cl bike = Add<cl>("Bike");
		am label = Add<am>("Label", typeof(GUIText));
		Host.Frame();
		Post("DriverSelected", 2);
		Assert.Equal("driverTexture2", face.guiTexture.texture.name);
		Tap(driver.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("Flame"));
		Assert.Equal(2, PlayerPrefs.GetInt("DriverChosen"));
		Assert.Equal("Bike1Selected", driver.guiTexture.texture.name);
		Post("BikeSelected", 3);
		Tap(bike.guiTexture);
		Assert.Equal(1, PlayerPrefs.GetInt("BikeGreen"));
		Assert.Equal(3, PlayerPrefs.GetInt("BikeChosen"));
		Assert.Equal("down", bike.guiTexture.texture.name);
		Post("Test");
		Host.Frame();
		Assert.Equal("3", label.guiText.text);
	}

	[Theory]
	[InlineData(typeof(BikeOneNormal), "LevelMenu")]
	[InlineData(typeof(BikeTwoSuperBike), "LevelMenu")]
	[InlineData(typeof(BikeThreeCoolBike), "LevelMenu")]
	[InlineData(typeof(BikeFourSuperBike), "LevelMenu")]
	[InlineData(typeof(BackToMainMenu), "LevelMenu")]
	[InlineData(typeof(BacktoMenu), "LevelMenu")]
	[InlineData(typeof(LevelOne), "LevelDemo2")]
	[InlineData(typeof(LevelTwo), "LevelDemo4")]
	public void EachButtonLeadsToItsScene(Type button, string scene)
	{
		GUITexture image = Host.Add("Button", button).transform.guiTexture;
		GUIText text = Add<MenuText>("Text", typeof(GUIText)).guiText;
		Host.Frame();
		// A button whose script leaves its inset empty gets a 100 by 100 one at the origin. Tap
		// touches the inset's centre, so the touch lands at (50, 50), inside it.
		if (image.pixelInset.width == 0)
		{
			image.pixelInset = new Rect(0, 0, 100, 100);
		}
		Tap(image);
		Assert.Equal(scene, Host.Scene);
		// Only the level buttons are checked for MenuText's caption, which on the default
		// 1024-wide screen reads "Screen width is 1024".
		if (scene.StartsWith("LevelDemo"))
		{
			Assert.Equal("Screen width is 1024", text.text);
		}
	}

	[Fact]
	public void TheCaptionsArePlacedForTheScreen()
	{
		Host.SetScreen(800, 600);
		GUITexture bikes = Add<ChooseBikeGUI>("Bikes", typeof(GUITexture)).guiTexture;
		GUITexture drivers = Add<ChooseDriverGui>("Drivers", typeof(GUITexture)).guiTexture;
		GUITexture shop = Add<ShopGUI>("Shop", typeof(GUITexture)).guiTexture;
		GUITexture level = Add<SelectALevel>("Level", typeof(GUITexture)).guiTexture;
		Host.Frame();
		// Rects are compared by their ToString text. Both expected x values centre the caption's
		// width on the 800 screen: (800 − 184) / 2 = 308 for the shop and (800 − 408) / 2 = 196
		// for the level caption.
		Assert.Equal(new Rect(14.8f, 480, 184, 72).ToString(), bikes.pixelInset.ToString());
		Assert.Equal(288f, drivers.pixelInset.y);
		Assert.Equal(new Rect(308, 534, 184, 66).ToString(), shop.pixelInset.ToString());
		Assert.Equal(new Rect(196, 480, 408, 78).ToString(), level.pixelInset.ToString());
	}
}
