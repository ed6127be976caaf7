// Stand-in for PlayFab.ClientModels.UpdatePlayerStatisticsResult: answer of PlayFabClientAPI.UpdatePlayerStatistics.
namespace PlayFab.ClientModels
{
	public class UpdatePlayerStatisticsResult
	{
	}
}
