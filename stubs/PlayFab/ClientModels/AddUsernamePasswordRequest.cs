// Stand-in for PlayFab.ClientModels.AddUsernamePasswordRequest: request of PlayFabClientAPI.AddUsernamePassword.
namespace PlayFab.ClientModels
{
	public class AddUsernamePasswordRequest
	{
		public string Username;
		public string Password;
		public string Email;
	}
}
