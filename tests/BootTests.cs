/*
 * Runs the boot scene and the store scene through the SceneTest host and reads back PlayerPrefs
 * after each frame. The tests check that a first launch fills every default, that a later launch
 * keeps what the player changed, and that the store resets the bike only once.
 */
using UnityEngine;
using Xunit;

/// <summary>The boot scene seeds the settings on a first launch and opens the menu.</summary>
public class BootTests : SceneTest
{
	[Fact]
	public void FirstLaunchSeedsTheSettingsAndOpensTheMenu()
	{
		Add<FirstLoadingLevel>("Boot");
		Host.Frame();
		Assert.True(PlayerPrefs.HasKey("TELDERIA2DBikeGameFree1.3"));
		Assert.Equal(1, PlayerPrefs.GetInt("BikeChosen"));
		Assert.Equal(1, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal(76.48f, PlayerPrefs.GetFloat("Track1BestTime"));
		// All 30 track best times must be seeded above zero, so every track has a target; the
		// message names the key that failed.
		for (int n = 1; n <= 30; n++)
		{
			Assert.True(PlayerPrefs.GetFloat("Track" + n + "BestTime") > 0, "Track" + n + "BestTime");
		}
		Assert.Equal(1, PlayerPrefs.GetInt("turnFlurry"));
		Assert.Equal(2, QualitySettings.level);
		Assert.Equal("LevelMenu", Host.Scene);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ALaterLaunchKeepsTheStoredTimesAndChoices()
	{
		Add<FirstLoadingLevel>("Boot");
		Host.Frame();
		PlayerPrefs.SetFloat("Track3BestTime", 50f);
		PlayerPrefs.SetInt("TrackSelected", 3);
		PlayerPrefs.SetInt("turnFlurry", 0);
		Add<FirstLoadingLevel>("Boot");
		Host.Frame();
		// The second boot keeps the changed time and selection, but writes turnFlurry back to 1 on
		// each launch.
		Assert.Equal(50f, PlayerPrefs.GetFloat("Track3BestTime"));
		Assert.Equal(3, PlayerPrefs.GetInt("TrackSelected"));
		Assert.Equal(1, PlayerPrefs.GetInt("turnFlurry"));
	}

	[Fact]
	public void TheStoreResetsTheChosenBikeOnlyOnce()
	{
		PlayerPrefs.SetInt("BikeChosen", 3);
		Add<ManageBike>("Store");
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("BikeChosen"));
		// The first store visit spends the reset, so a second store scene leaves the chosen bike
		// at 3.
		PlayerPrefs.SetInt("BikeChosen", 3);
		Add<ManageBike>("Store again");
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("BikeChosen"));
	}
}
