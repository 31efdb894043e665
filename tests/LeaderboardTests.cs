/*
 * Presses the leaderboard and achievements buttons and reads back what PlayGameServices recorded:
 * submitted scores, granted achievements and a call list whose last entry is the screen shown. The
 * score comes from the LevelCompleted keys and the bike achievements from the BikeN keys. The work
 * finishes within the 0.5 s wait.
 */
using UnityEngine;
using Xunit;

/// <summary>The leaderboard and achievements buttons, through the service stand-in.</summary>
public class LeaderboardTests : SceneTest
{
	[Fact]
	public void TheLeaderboardButtonSubmitsTheScoreAndShowsTheBoard()
	{
		PlayerPrefs.SetInt("LevelCompleted1", 8);
		PlayerPrefs.SetInt("LevelCompleted2", 8);
		// Only levels stored as 8 count: 1*100 + 2*100 = 300, and level 3 at 7 adds nothing. That
		// total grants achievement 1 but not achievement 2.
		PlayerPrefs.SetInt("LevelCompleted3", 7);
		MainMenuLeaderboards board = Add<MainMenuLeaderboards>("Leaderboards");
		Add<MainMenuAchievements>("Achievements");
		Host.Frame();
		Tap(board.guiTexture);
		Host.Wait(0.5f);
		Assert.Equal(300, PlayGameServices.scores["YOUR_LEADERBOARD_ID"]);
		Assert.Equal(100, PlayGameServices.achievements["YOUR_ACHIEVEMENT_ID_1"]);
		Assert.False(PlayGameServices.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_2"));
		Assert.Equal("showLeaderboard YOUR_LEADERBOARD_ID AllTime", PlayGameServices.calls[PlayGameServices.calls.Count - 1]);
	}

	[Fact]
	public void TheAchievementsButtonGrantsTheBikeAchievementsAndShowsThem()
	{
		// Bike5 grants achievement 7 but not 8. Storing Bike6 and pressing again grants 8, so each
		// press checks the bikes again.
		PlayerPrefs.SetInt("Bike5", 1);
		MainMenuAchievements achievements = Add<MainMenuAchievements>("Achievements");
		Host.Frame();
		Tap(achievements.guiTexture);
		Host.Wait(0.5f);
		Assert.Equal(0, PlayGameServices.scores["YOUR_LEADERBOARD_ID"]);
		Assert.True(PlayGameServices.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_7"));
		Assert.False(PlayGameServices.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_8"));
		Assert.Equal("showAchievements", PlayGameServices.calls[PlayGameServices.calls.Count - 1]);
		PlayerPrefs.SetInt("Bike6", 1);
		Tap(achievements.guiTexture);
		Host.Wait(0.5f);
		Assert.True(PlayGameServices.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_8"));
	}

	[Fact]
	public void EveryLevelCompletedCountsItsNumberTimesAHundred()
	{
		for (int n = 1; n <= 30; n++)
		{
			PlayerPrefs.SetInt("LevelCompleted" + n, 8);
		}
		MainMenuAchievements achievements = Add<MainMenuAchievements>("Achievements");
		Host.Frame();
		achievements.AchievementsUnlocked();
		// All 30 levels give 100 * (1 + 2 + ... + 30) = 100 * 465 = 46500, which grants
		// achievements 1 to 6.
		Assert.Equal(46500, PlayGameServices.scores["YOUR_LEADERBOARD_ID"]);
		for (int a = 1; a <= 6; a++)
		{
			Assert.True(PlayGameServices.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_" + a));
		}
	}
}
