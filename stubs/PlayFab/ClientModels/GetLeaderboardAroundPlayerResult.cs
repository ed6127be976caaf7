// Stand-in for PlayFab.ClientModels.GetLeaderboardAroundPlayerResult: answer of PlayFabClientAPI.GetLeaderboardAroundPlayer.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class GetLeaderboardAroundPlayerResult
	{
		public List<PlayerLeaderboardEntry> Leaderboard;
	}
}
