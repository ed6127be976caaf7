// Stand-in for Steamworks.NET's SteamAPI: no Steam client runs here, so Init fails unless a test signed a user in (SteamManager.SignInForTest); RunCallbacks delivers the queued callbacks and call results.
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
			for (int n = pending.Count; n > 0 && pending.Count > 0; n--)
				pending.Dequeue()();
		}

		// A new user starts with no achievements and no lobbies; signing out (id 0) stops the API.
		internal static void SignIn(ulong id, string name)
		{
			pending.Clear();
			if (id == 0)
				running = false;
			userId = id;
			personaName = name ?? "";
			SteamUserStats.Reset();
			SteamMatchmaking.lobbies.Clear();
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
