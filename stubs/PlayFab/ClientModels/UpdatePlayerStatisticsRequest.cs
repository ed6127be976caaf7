// Stand-in for PlayFab.ClientModels.UpdatePlayerStatisticsRequest: request of PlayFabClientAPI.UpdatePlayerStatistics.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class UpdatePlayerStatisticsRequest
	{
		public List<StatisticUpdate> Statistics;
	}
}
