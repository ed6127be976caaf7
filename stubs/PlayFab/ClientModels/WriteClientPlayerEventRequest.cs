// Stand-in for PlayFab.ClientModels.WriteClientPlayerEventRequest: request of PlayFabClientAPI.WritePlayerEvent.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	public class WriteClientPlayerEventRequest
	{
		public string EventName;
		public Dictionary<string, object> Body;
	}
}
