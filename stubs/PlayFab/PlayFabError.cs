// Stand-in for PlayFab's PlayFabError: the error a call answers with.
namespace PlayFab
{
	public class PlayFabError
	{
		public string ApiEndpoint;
		public PlayFabErrorCode Error;
		public string ErrorMessage;

		public string GenerateErrorReport()
		{
			return ApiEndpoint + ": " + Error + ": " + ErrorMessage;
		}
	}
}
