// Stand-in for PlayFab.ClientModels.ExecuteCloudScriptRequest: request of PlayFabClientAPI.ExecuteCloudScript.
namespace PlayFab.ClientModels
{
	public class ExecuteCloudScriptRequest
	{
		public string FunctionName;
		public object FunctionParameter;
		public bool GeneratePlayStreamEvent;
	}
}
