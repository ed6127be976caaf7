// Stand-in for PlayFab.ClientModels.LoginResult: answer of PlayFabClientAPI.LoginWithCustomID.
namespace PlayFab.ClientModels
{
	public class LoginResult
	{
		public bool NewlyCreated;
		public GetPlayerCombinedInfoResultPayload InfoResultPayload;
	}
}
