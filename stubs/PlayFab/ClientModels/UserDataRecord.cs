// Stand-in for PlayFab.ClientModels.UserDataRecord: one value of a player's user data.
namespace PlayFab.ClientModels
{
	public class UserDataRecord
	{
		public string Value;
	}
}
