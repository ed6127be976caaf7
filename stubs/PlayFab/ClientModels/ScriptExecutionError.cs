// Stand-in for PlayFab.ClientModels.ScriptExecutionError: why a cloud script did not run.
namespace PlayFab.ClientModels
{
	public class ScriptExecutionError
	{
		public string Error;
		public string Message;
	}
}
