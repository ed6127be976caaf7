// The stand-in's own Photon server (no Photon counterpart): the rooms of this machine and the clients in them, kept in
// photon-rooms.json in the matchmaking folder (MATCHMAKING_PATH, else <temp>/unity-matchmaking) so that the Players on
// this machine share them. It is read and changed under a lock file; a member whose process has ended leaves its room.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Newtonsoft.Json;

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

		internal static readonly int process = Process.GetCurrentProcess().Id;

		internal static T Read<T>(Func<Dictionary<string, StoredRoom>, T> read) { return Use(read, false); }

		internal static T Change<T>(Func<Dictionary<string, StoredRoom>, T> change) { return Use(change, true); }

		static T Use<T>(Func<Dictionary<string, StoredRoom>, T> use, bool write)
		{
			string folder = Environment.GetEnvironmentVariable("MATCHMAKING_PATH");
			if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "unity-matchmaking");
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, "photon-rooms.json");
			string lockPath = path + ".lock";
			using (Lock(lockPath))
			{
				try
				{
					var rooms = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, StoredRoom>>(File.ReadAllText(path)) : null;
					rooms = rooms ?? new Dictionary<string, StoredRoom>();
					foreach (var room in rooms.Values)
						room.members.RemoveAll(m => !Alive(m.process));
					T result = use(rooms);
					if (write)
					{
						foreach (var name in new List<string>(rooms.Keys))
							if (rooms[name].members.Count == 0) rooms.Remove(name);
						File.WriteAllText(path, JsonConvert.SerializeObject(rooms));
					}
					return result;
				}
				finally { File.Delete(lockPath); }
			}
		}

		// Creating the lock file is atomic between processes; a lock left by a process that died holding it is broken after
		// two seconds.
		static FileStream Lock(string lockPath)
		{
			Stopwatch waited = Stopwatch.StartNew();
			while (true)
			{
				try { return new FileStream(lockPath, FileMode.CreateNew, FileAccess.Write, FileShare.None); }
				catch (IOException)
				{
					if (waited.ElapsedMilliseconds > 2000)
					{
						File.Delete(lockPath);
						waited.Restart();
					}
					Thread.Sleep(1);
				}
			}
		}

		static bool Alive(int id)
		{
			if (id == process) return true;
			try
			{
				using (Process other = Process.GetProcessById(id))
					return !other.HasExited;
			}
			catch (ArgumentException) { return false; }
			catch (InvalidOperationException) { return false; }
		}
	}
}
