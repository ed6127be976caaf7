// Stand-in for Steamworks.NET's SteamUser: the signed-in user's id (0 when nobody is signed in).
namespace Steamworks
{
	public static class SteamUser
	{
		public static CSteamID GetSteamID()
		{
			return new CSteamID(SteamAPI.running ? SteamAPI.userId : 0);
		}
	}
}
