// Stand-in for PlayFab.ClientModels.GetPlayerCombinedInfoRequestParams: what a login answers with besides the login.
namespace PlayFab.ClientModels
{
	public class GetPlayerCombinedInfoRequestParams
	{
		public bool GetUserData;
		public bool GetPlayerStatistics;
	}
}
