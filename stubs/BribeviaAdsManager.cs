// Stand-in for the Bribevia ad and games service (not rebuilt): each call prints one line naming
// itself and its argument.
using System;

public class BribeviaAdsManager
{
	public static BribeviaAdsManager Instance = new BribeviaAdsManager();
	public bool IsShowingWebview;

	public void ShowAd (GameState state)
	{
		Console.WriteLine("ShowAd " + state);
	}

	public void ShowLeaderBoard (string id)
	{
		Console.WriteLine("ShowLeaderBoard " + id);
	}

	public void ShowAchievements ()
	{
		Console.WriteLine("ShowAchievements");
	}

	public void ShowMoreGames ()
	{
		Console.WriteLine("ShowMoreGames");
	}
}

public enum GameState
{
	Start,
	LevelFail
}

public static class AdIDs
{
	public const string LeaderBoardID = "leaderboard-id-placeholder";
}
