// Stand-in for the sign-in and leaderboard service plug-in (PlayGameServices,
// GPGLeaderboardTimeScope). It signs nobody in and shows nothing; it keeps the scores, the
// achievements and the screens asked for, so the host can read them.
using System.Collections.Generic;

public enum GPGLeaderboardTimeScope { AllTime = 3 }

public static class PlayGameServices
{
	internal static readonly List<string> calls = new List<string>();
	internal static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
	internal static readonly Dictionary<string, int> achievements = new Dictionary<string, int>();

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
	{
		calls.Add("init");
	}

	public static void authenticate() { calls.Add("authenticate"); }

	public static void submitScore(string leaderboardId, long score)
	{
		calls.Add("submitScore " + leaderboardId + " " + score);
		scores[leaderboardId] = score;
	}

	/// <summary>An unlocked achievement stands at 0 steps until steps are added.</summary>
	public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
	{
		calls.Add("unlockAchievement " + achievementId);
		if (!achievements.ContainsKey(achievementId)) achievements[achievementId] = 0;
	}

	public static void incrementAchievement(string achievementId, int numSteps)
	{
		calls.Add("incrementAchievement " + achievementId + " " + numSteps);
		int steps;
		achievements.TryGetValue(achievementId, out steps);
		achievements[achievementId] = steps + numSteps;
	}

	public static void showAchievements() { calls.Add("showAchievements"); }

	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope)
	{
		calls.Add("showLeaderboard " + leaderboardId + " " + timeScope);
	}
}
