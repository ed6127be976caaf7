// Stand-in for Steamworks.NET's SteamUserStats: keeps the signed-in user's achievements; StoreStats copies them to the "stored" set.
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
	public static class SteamUserStats
	{
		public static readonly HashSet<string> achievements = new HashSet<string>();
		public static readonly HashSet<string> storedAchievements = new HashSet<string>();

		public static bool GetAchievement(string pchName, out bool pbAchieved)
		{
			pbAchieved = SteamAPI.running && achievements.Contains(pchName);
			return SteamAPI.running;
		}

		/// <summary>
		/// Any name is accepted here, while Steam returns false for achievement names the app does
		/// not define.
		/// </summary>
		public static bool SetAchievement(string pchName)
		{
			if (!SteamAPI.running)
				return false;
			achievements.Add(pchName);
			return true;
		}

		public static bool StoreStats()
		{
			if (!SteamAPI.running)
				return false;
			storedAchievements.Clear();
			storedAchievements.UnionWith(achievements);
			Debug.Log("[Steamworks] stats stored: " + string.Join(", ", new List<string>(storedAchievements).ToArray()));
			return true;
		}

		internal static void Reset()
		{
			achievements.Clear();
			storedAchievements.Clear();
		}
	}
}
