// Stand-in for Steamworks.NET's SteamFriends: the signed-in user's persona name; the overlay is absent: its invite dialog
// invites the friend named by the setting STEAM_FRIEND (a Steam id, the other Player signed in on this machine), its other
// calls are only logged.
using System;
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
			ulong friend;
			if (!ulong.TryParse(Environment.GetEnvironmentVariable("STEAM_FRIEND"), out friend))
			{
				Debug.Log("[Steamworks] overlay invite dialog for lobby " + steamIDLobby + " (no overlay, no STEAM_FRIEND to invite)");
				return;
			}
			SteamMatchmaking.Invite(steamIDLobby, friend);
			Debug.Log("[Steamworks] overlay invite dialog for lobby " + steamIDLobby + ": invited " + friend);
		}

		public static void ActivateGameOverlayToWebPage(string url)
		{
			Debug.Log("[Steamworks] overlay web page " + url + " (no overlay)");
		}
	}
}
