// Stand-in for PlayFab's PlayFabErrorCode (the codes the stand-in answers with).
namespace PlayFab
{
	public enum PlayFabErrorCode
	{
		InvalidParams,
		AccountNotFound,
		UsernameNotAvailable,
		NotAuthenticated,
		CloudScriptNotFound,
	}
}
