// Stand-in for PlayFab.ClientModels.GetPlayerCombinedInfoResultPayload: the user data a login was asked for.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class GetPlayerCombinedInfoResultPayload
	{
		public Dictionary<string, UserDataRecord> UserData;
	}
}
