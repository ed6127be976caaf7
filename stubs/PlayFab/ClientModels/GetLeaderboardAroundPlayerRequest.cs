// Stand-in for PlayFab.ClientModels.GetLeaderboardAroundPlayerRequest: request of PlayFabClientAPI.GetLeaderboardAroundPlayer.
namespace PlayFab.ClientModels
{
	public class GetLeaderboardAroundPlayerRequest
	{
		public string StatisticName;
		public int? MaxResultsCount;
	}
}
