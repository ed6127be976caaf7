// Stand-in for PlayFab.ClientModels.PlayerLeaderboardEntry: one row of a leaderboard (Position counts from 0).
namespace PlayFab.ClientModels
{
	public class PlayerLeaderboardEntry
	{
		public int Position;
		public int StatValue;
	}
}
