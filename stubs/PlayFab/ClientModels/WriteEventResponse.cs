// Stand-in for PlayFab.ClientModels.WriteEventResponse: answer of PlayFabClientAPI.WritePlayerEvent: the id of the stored event.
namespace PlayFab.ClientModels
{
	public class WriteEventResponse
	{
		public string EventId;
	}
}
