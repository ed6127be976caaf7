// Stand-in for Steamworks.NET's SteamAPI: no Steam client runs here, so Init fails unless a user is signed in, by the setting STEAM_USER ("<steam id> <name>") or by a test (SteamManager.SignInForTest); RunCallbacks delivers what the other Players did (SteamMatchmaking.Poll), then the queued callbacks and call results.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
	public static class SteamAPI
	{
		internal static ulong userId;
		internal static string personaName = "";
		internal static bool running;
		static ulong lastCall;
		static readonly Queue<Action> pending = new Queue<Action>();

		public static bool Init()
		{
			string[] user = (Environment.GetEnvironmentVariable("STEAM_USER") ?? "").Split(new[] { ' ' }, 2);
			ulong id;
			if (userId == 0 && ulong.TryParse(user[0], out id))
				SignIn(id, user.Length > 1 ? user[1] : "");
			running = userId != 0;
			if (!running)
				Debug.LogWarning("[Steamworks.NET] SteamAPI_Init() failed: no Steam client is running.");
			return running;
		}

		public static void Shutdown()
		{
			running = false;
			pending.Clear();
		}

		public static void RunCallbacks()
		{
			SteamMatchmaking.Poll();
			for (int n = pending.Count; n > 0 && pending.Count > 0; n--)
				pending.Dequeue()();
		}

		// A new user starts with no achievements and has seen no lobby's data; signing out (id 0) stops the API.
		internal static void SignIn(ulong id, string name)
		{
			pending.Clear();
			if (id == 0)
				running = false;
			userId = id;
			personaName = name ?? "";
			SteamUserStats.Reset();
			SteamMatchmaking.seenData.Clear();
		}

		internal static void Post<T>(T data)
		{
			pending.Enqueue(() => Callback<T>.Dispatch(data));
		}

		internal static SteamAPICall_t Complete<T>(T data)
		{
			var call = new SteamAPICall_t(++lastCall);
			pending.Enqueue(() => CallResult<T>.Dispatch(call, data));
			return call;
		}
	}
}
