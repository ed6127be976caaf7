// Stand-in for PlayFab.ClientModels.LoginWithCustomIDRequest: request of PlayFabClientAPI.LoginWithCustomID.
namespace PlayFab.ClientModels
{
	public class LoginWithCustomIDRequest
	{
		public string CustomId;
		public bool CreateAccount;
		public GetPlayerCombinedInfoRequestParams InfoRequestParameters;
	}
}
