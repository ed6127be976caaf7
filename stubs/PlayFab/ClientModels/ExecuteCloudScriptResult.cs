// Stand-in for PlayFab.ClientModels.ExecuteCloudScriptResult: answer of PlayFabClientAPI.ExecuteCloudScript; Error is set when the script could not run.
namespace PlayFab.ClientModels
{
	public class ExecuteCloudScriptResult
	{
		public string FunctionName;
		public object FunctionResult;
		public ScriptExecutionError Error;
	}
}
