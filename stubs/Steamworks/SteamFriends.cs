// Stand-in for Steamworks.NET's SteamFriends: the signed-in user's persona name; the overlay is absent, so its calls are only logged.
using UnityEngine;

namespace Steamworks
{
	public static class SteamFriends
	{
		public static string GetPersonaName()
		{
			return SteamAPI.running ? SteamAPI.personaName : "";
		}

		public static void ActivateGameOverlayInviteDialog(CSteamID steamIDLobby)
		{
			Debug.Log("[Steamworks] overlay invite dialog for lobby " + steamIDLobby + " (no overlay)");
		}

		public static void ActivateGameOverlayToWebPage(string url)
		{
			Debug.Log("[Steamworks] overlay web page " + url + " (no overlay)");
		}
	}
}
