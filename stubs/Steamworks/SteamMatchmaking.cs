// Stand-in for Steamworks.NET's SteamMatchmaking: lobbies kept in this process; results and data updates arrive through SteamAPI.RunCallbacks.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamMatchmaking
	{
		public class Lobby
		{
			public ulong id;
			public ulong owner;
			public ELobbyType type;
			public int maxMembers;
			public readonly List<ulong> members = new List<ulong>();
			public readonly Dictionary<string, string> data = new Dictionary<string, string>();
		}

		public static readonly Dictionary<ulong, Lobby> lobbies = new Dictionary<ulong, Lobby>();
		static ulong lastLobbyId;

		public static SteamAPICall_t CreateLobby(ELobbyType eLobbyType, int cMaxMembers)
		{
			if (!SteamAPI.running)
				return SteamAPICall_t.Invalid;
			var lobby = new Lobby { id = ++lastLobbyId, owner = SteamAPI.userId, type = eLobbyType, maxMembers = cMaxMembers };
			lobby.members.Add(SteamAPI.userId);
			lobbies[lobby.id] = lobby;
			return SteamAPI.Complete(new LobbyCreated_t { m_eResult = EResult.k_EResultOK, m_ulSteamIDLobby = lobby.id });
		}

		public static SteamAPICall_t JoinLobby(CSteamID steamIDLobby)
		{
			if (!SteamAPI.running)
				return SteamAPICall_t.Invalid;
			Lobby lobby;
			var response = EChatRoomEnterResponse.k_EChatRoomEnterResponseSuccess;
			if (!lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby))
				response = EChatRoomEnterResponse.k_EChatRoomEnterResponseDoesntExist;
			else if (!lobby.members.Contains(SteamAPI.userId))
			{
				if (lobby.members.Count >= lobby.maxMembers)
					response = EChatRoomEnterResponse.k_EChatRoomEnterResponseFull;
				else
					lobby.members.Add(SteamAPI.userId);
			}
			return SteamAPI.Complete(new LobbyEnter_t { m_EChatRoomEnterResponse = (uint)response });
		}

		public static void LeaveLobby(CSteamID steamIDLobby)
		{
			Lobby lobby;
			if (!lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) || !lobby.members.Remove(SteamAPI.userId))
				return;
			if (lobby.members.Count == 0)
				lobbies.Remove(lobby.id);
			else if (lobby.owner == SteamAPI.userId)
				lobby.owner = lobby.members[0];
		}

		public static bool SetLobbyData(CSteamID steamIDLobby, string pchKey, string pchValue)
		{
			Lobby lobby;
			if (!SteamAPI.running || !lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) || lobby.owner != SteamAPI.userId)
				return false;
			lobby.data[pchKey] = pchValue;
			SteamAPI.Post(new LobbyDataUpdate_t { m_ulSteamIDLobby = lobby.id, m_bSuccess = 1 });
			return true;
		}

		public static string GetLobbyData(CSteamID steamIDLobby, string pchKey)
		{
			Lobby lobby;
			string value;
			if (lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) && lobby.data.TryGetValue(pchKey, out value))
				return value;
			return "";
		}

		public static int GetNumLobbyMembers(CSteamID steamIDLobby)
		{
			Lobby lobby;
			if (lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) && lobby.members.Contains(SteamAPI.userId))
				return lobby.members.Count;
			return 0;
		}
	}
}
