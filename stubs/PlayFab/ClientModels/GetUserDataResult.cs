// Stand-in for PlayFab.ClientModels.GetUserDataResult: answer of PlayFabClientAPI.GetUserData.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class GetUserDataResult
	{
		public Dictionary<string, UserDataRecord> Data;
	}
}
