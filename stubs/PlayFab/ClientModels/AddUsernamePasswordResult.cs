// Stand-in for PlayFab.ClientModels.AddUsernamePasswordResult: answer of PlayFabClientAPI.AddUsernamePassword.
namespace PlayFab.ClientModels
{
	public class AddUsernamePasswordResult
	{
	}
}
