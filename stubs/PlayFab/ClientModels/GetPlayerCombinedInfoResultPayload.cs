// Stand-in for PlayFab.ClientModels.GetPlayerCombinedInfoResultPayload: the user data and statistics a login was asked for.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class GetPlayerCombinedInfoResultPayload
	{
		public Dictionary<string, UserDataRecord> UserData;
		public List<StatisticValue> PlayerStatistics;
	}
}
