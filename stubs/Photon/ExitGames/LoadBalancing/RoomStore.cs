// The stand-in's own Photon server (no Photon counterpart): the rooms of this machine and the clients in them, kept in
// photon-rooms.json in the matchmaking folder (MATCHMAKING_PATH, else <temp>/unity-matchmaking) so that the Players on
// this machine share them. It is read and changed through the engine matchmaker's store (MatchStore.Use: its folder and
// lock file); a member whose process has ended leaves its room.
using System;
using System.Collections.Generic;
using UnityEngine.Networking.Match;

namespace ExitGames.Client.Photon.LoadBalancing
{
	internal static class RoomStore
	{
		internal class Member
		{
			public int actor;
			public int process;
		}

		internal class StoredRoom
		{
			public int maxPlayers;
			public int lastActor;
			public List<Member> members = new List<Member>();
		}

		internal static readonly int process = MatchStore.process;

		internal static T Read<T>(Func<Dictionary<string, StoredRoom>, T> read) { return Use(read, false); }

		internal static T Change<T>(Func<Dictionary<string, StoredRoom>, T> change) { return Use(change, true); }

		static T Use<T>(Func<Dictionary<string, StoredRoom>, T> use, bool write)
		{
			return MatchStore.Use<Dictionary<string, StoredRoom>, T>("photon-rooms.json", write, rooms =>
			{
				foreach (var room in rooms.Values)
					room.members.RemoveAll(m => !MatchStore.Alive(m.process));
				T result = use(rooms);
				if (write)
				{
					foreach (var name in new List<string>(rooms.Keys))
						if (rooms[name].members.Count == 0) rooms.Remove(name);
				}
				return result;
			});
		}
	}
}
