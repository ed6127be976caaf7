// Stand-in for PlayFab.ClientModels.GetUserDataRequest: request of PlayFabClientAPI.GetUserData (no PlayFabId: the logged-in player; no Keys: every key).
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class GetUserDataRequest
	{
		public string PlayFabId;
		public List<string> Keys;
	}
}
