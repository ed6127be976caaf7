// The stand-in's own transport plumbing (no Unity counterpart): what one side sends, and the matchmaking answers, are
// queued here and handed over on the next frame, when the engine loop calls Update (as Unity's UNET update does).
// Everything stays in this process for now; a socket transport for two processes would plug in here.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
	internal static class LoopbackTransport
	{
		static List<Action> pending = new List<Action>();

		internal static void Post(Action delivery) { pending.Add(delivery); }

		// Runs what was queued before this call; what the handlers queue in turn waits for the next frame.
		internal static void Update()
		{
			if (pending.Count == 0) return;
			List<Action> due = pending;
			pending = new List<Action>();
			foreach (Action delivery in due)
			{
				try { delivery(); }
				catch (Exception e) { Debug.LogException(e); }
			}
		}

		// Only this machine can be reached.
		internal static bool IsLocal(string address)
		{
			if (string.IsNullOrEmpty(address)) return false;
			return address == "localhost" || address == "::1" || address.StartsWith("127.", StringComparison.Ordinal)
				|| string.Equals(address, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
		}
	}
}
