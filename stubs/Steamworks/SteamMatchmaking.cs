// Stand-in for Steamworks.NET's SteamMatchmaking: the lobbies and invitations of the Players on this machine, kept in
// steam-lobbies.json in the matchmaking folder (MATCHMAKING_PATH) through the engine matchmaker's store, as the Photon
// rooms are; a member whose process has ended leaves its lobby. Results, invitations and data updates arrive through
// SteamAPI.RunCallbacks.
using System.Collections.Generic;
using UnityEngine.Networking.Match;

namespace Steamworks
{
	public static class SteamMatchmaking
	{
		internal class Member
		{
			public ulong user;
			public int process;
		}

		internal class Lobby
		{
			public ulong id;
			public ulong owner;
			public ELobbyType type;
			public int maxMembers;
			public int dataVersion;
			public List<Member> members = new List<Member>();
			public Dictionary<string, string> data = new Dictionary<string, string>();
		}

		internal class Invitation
		{
			public ulong lobby;
			public ulong from;
			public ulong to;
		}

		internal class Contents
		{
			public ulong lastLobbyId;
			public Dictionary<ulong, Lobby> lobbies = new Dictionary<ulong, Lobby>();
			public List<Invitation> invitations = new List<Invitation>();
		}

		// The data version of each lobby this process has reported to the signed-in user.
		internal static readonly Dictionary<ulong, int> seenData = new Dictionary<ulong, int>();

		public static SteamAPICall_t CreateLobby(ELobbyType eLobbyType, int cMaxMembers)
		{
			if (!SteamAPI.running)
				return SteamAPICall_t.Invalid;
			ulong id = Store(true, contents =>
			{
				var lobby = new Lobby { id = ++contents.lastLobbyId, owner = SteamAPI.userId, type = eLobbyType, maxMembers = cMaxMembers };
				lobby.members.Add(new Member { user = SteamAPI.userId, process = MatchStore.process });
				contents.lobbies[lobby.id] = lobby;
				return lobby.id;
			});
			return SteamAPI.Complete(new LobbyCreated_t { m_eResult = EResult.k_EResultOK, m_ulSteamIDLobby = id });
		}

		public static SteamAPICall_t JoinLobby(CSteamID steamIDLobby)
		{
			if (!SteamAPI.running)
				return SteamAPICall_t.Invalid;
			var response = Store(true, contents =>
			{
				Lobby lobby;
				if (!contents.lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby))
					return EChatRoomEnterResponse.k_EChatRoomEnterResponseDoesntExist;
				if (!IsMember(lobby))
				{
					if (lobby.members.Count >= lobby.maxMembers)
						return EChatRoomEnterResponse.k_EChatRoomEnterResponseFull;
					lobby.members.Add(new Member { user = SteamAPI.userId, process = MatchStore.process });
				}
				return EChatRoomEnterResponse.k_EChatRoomEnterResponseSuccess;
			});
			return SteamAPI.Complete(new LobbyEnter_t { m_EChatRoomEnterResponse = (uint)response });
		}

		public static void LeaveLobby(CSteamID steamIDLobby)
		{
			seenData.Remove(steamIDLobby.m_SteamID);
			Store(true, contents =>
			{
				Lobby lobby;
				if (!contents.lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) || lobby.members.RemoveAll(m => m.user == SteamAPI.userId) == 0)
					return 0;
				if (lobby.members.Count == 0)
					contents.lobbies.Remove(lobby.id);
				else if (lobby.owner == SteamAPI.userId)
					lobby.owner = lobby.members[0].user;
				return 0;
			});
		}

		// Every member, the owner too, hears of the change on its next RunCallbacks (Poll).
		public static bool SetLobbyData(CSteamID steamIDLobby, string pchKey, string pchValue)
		{
			if (!SteamAPI.running)
				return false;
			return Store(true, contents =>
			{
				Lobby lobby;
				if (!contents.lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) || lobby.owner != SteamAPI.userId)
					return false;
				lobby.data[pchKey] = pchValue;
				lobby.dataVersion++;
				return true;
			});
		}

		public static string GetLobbyData(CSteamID steamIDLobby, string pchKey)
		{
			return Store(false, contents =>
			{
				Lobby lobby;
				string value;
				if (contents.lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) && lobby.data.TryGetValue(pchKey, out value))
					return value;
				return "";
			});
		}

		public static int GetNumLobbyMembers(CSteamID steamIDLobby)
		{
			return Store(false, contents =>
			{
				Lobby lobby;
				if (contents.lobbies.TryGetValue(steamIDLobby.m_SteamID, out lobby) && IsMember(lobby))
					return lobby.members.Count;
				return 0;
			});
		}

		// The overlay's invitation: kept for the friend's Player to find.
		internal static void Invite(CSteamID steamIDLobby, ulong friend)
		{
			Store(true, contents =>
			{
				contents.invitations.Add(new Invitation { lobby = steamIDLobby.m_SteamID, from = SteamAPI.userId, to = friend });
				return 0;
			});
		}

		// What the other Players did, seen from RunCallbacks: an invitation to the signed-in user is accepted at once (there
		// is no overlay to accept it in) and raises GameLobbyJoinRequested_t; a lobby the user is in whose data changed
		// since this process last reported it raises LobbyDataUpdate_t.
		internal static void Poll()
		{
			bool invited = Store(false, contents =>
			{
				foreach (Lobby lobby in contents.lobbies.Values)
				{
					int seen;
					seenData.TryGetValue(lobby.id, out seen);
					if (!IsMember(lobby) || lobby.dataVersion <= seen)
						continue;
					seenData[lobby.id] = lobby.dataVersion;
					SteamAPI.Post(new LobbyDataUpdate_t { m_ulSteamIDLobby = lobby.id, m_bSuccess = 1 });
				}
				return contents.invitations.Exists(i => i.to == SteamAPI.userId);
			});
			// The store is written only to take the invitations.
			if (!invited)
				return;
			Store(true, contents =>
			{
				foreach (Invitation invitation in contents.invitations.FindAll(i => i.to == SteamAPI.userId))
				{
					contents.invitations.Remove(invitation);
					SteamAPI.Post(new GameLobbyJoinRequested_t { m_steamIDLobby = new CSteamID(invitation.lobby), m_steamIDFriend = new CSteamID(invitation.from) });
				}
				return 0;
			});
		}

		static bool IsMember(Lobby lobby)
		{
			return lobby.members.Exists(m => m.user == SteamAPI.userId);
		}

		// The store, with the members of ended processes gone and the lobbies left empty (and their invitations) removed.
		static T Store<T>(bool write, System.Func<Contents, T> use)
		{
			return MatchStore.Use<Contents, T>("steam-lobbies.json", write, contents =>
			{
				foreach (Lobby lobby in contents.lobbies.Values)
					lobby.members.RemoveAll(m => !MatchStore.Alive(m.process));
				foreach (Lobby lobby in new List<Lobby>(contents.lobbies.Values))
					if (lobby.members.Count == 0)
						contents.lobbies.Remove(lobby.id);
				contents.invitations.RemoveAll(i => !contents.lobbies.ContainsKey(i.lobby));
				return use(contents);
			});
		}
	}
}
