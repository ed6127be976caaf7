// Stand-in for PlayFab.ClientModels.UpdateUserDataRequest: request of PlayFabClientAPI.UpdateUserData (a null value removes the key).
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class UpdateUserDataRequest
	{
		public Dictionary<string, string> Data;
	}
}
