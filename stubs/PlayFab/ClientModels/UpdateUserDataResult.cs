// Stand-in for PlayFab.ClientModels.UpdateUserDataResult: answer of PlayFabClientAPI.UpdateUserData.
namespace PlayFab.ClientModels
{
	public class UpdateUserDataResult
	{
	}
}
