// The stand-in's own matchmaking store (no Unity counterpart): the matches of this machine, kept in matches.json in the
// folder named by the environment variable MATCHMAKING_PATH (else <temp>/unity-matchmaking), so that every Player on
// the machine sees the same list. Each change is made under a lock file; members whose process has ended are dropped,
// and a match goes with its host.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Newtonsoft.Json;

namespace UnityEngine.Networking.Match
{
	internal static class MatchStore
	{
		internal class Member
		{
			public ushort node;
			public int process;
		}

		internal class StoredMatch
		{
			public ulong id;
			public string name;
			public uint size;
			public bool advertise;
			public string password;
			public int elo;
			public int domain;
			public int port;
			public string token;
			public ushort host;
			public List<Member> members = new List<Member>();
		}

		internal class Contents
		{
			public ulong nextMatchId = 1;
			public ushort nextNodeId = 1;
			public List<StoredMatch> matches = new List<StoredMatch>();
		}

		internal static readonly int process = Process.GetCurrentProcess().Id;

		internal static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("MATCHMAKING_PATH");
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "unity-matchmaking") : folder;
			}
		}

		// Reads the store, lets the caller change it, writes it back; all under the lock.
		internal static T Change<T>(Func<Contents, T> change)
		{
			return Use<Contents, T>("matches.json", true, contents =>
			{
				foreach (StoredMatch match in contents.matches)
					match.members.RemoveAll(m => !Alive(m.process));
				contents.matches.RemoveAll(m => !m.members.Exists(member => member.node == m.host));
				return change(contents);
			});
		}

		// Reads a JSON file of the folder (empty contents when there is none), lets the caller use it and, when asked,
		// writes it back; all under the file's lock. The stand-ins' other stores on this machine keep theirs here too.
		internal static T Use<TContents, T>(string file, bool write, Func<TContents, T> use) where TContents : class, new()
		{
			string folder = Folder;
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, file);
			string lockPath = path + ".lock";
			using (Lock(lockPath))
			{
				try
				{
					TContents contents = (File.Exists(path) ? JsonConvert.DeserializeObject<TContents>(File.ReadAllText(path)) : null) ?? new TContents();
					T result = use(contents);
					if (write)
						File.WriteAllText(path, JsonConvert.SerializeObject(contents));
					return result;
				}
				finally { File.Delete(lockPath); }
			}
		}

		// Creating the lock file is atomic between processes; a lock left by a Player that died holding it is broken
		// after two seconds.
		internal static FileStream Lock(string lockPath)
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

		internal static bool Alive(int id)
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
