// Stand-in for PlayFab.ClientModels.ExecuteCloudScriptResult: answer of PlayFabClientAPI.ExecuteCloudScript.
namespace PlayFab.ClientModels
{
	public class ExecuteCloudScriptResult
	{
		public object FunctionResult;
	}
}
