// The stand-in's own transport plumbing (no Unity counterpart), run by the engine loop each frame as Unity's UNET update
// is: the server takes the Players that connected to its socket, each socket's messages are read and handed on, and what
// this process queued for itself (the host's own client, the matchmaking answers) is delivered. Only this machine can be
// reached: sockets connect to 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine.Networking
{
	internal static class LoopbackTransport
	{
		static List<Action> pending = new List<Action>();
		internal static readonly List<NetworkConnection> sockets = new List<NetworkConnection>();

		internal static void Post(Action delivery) { pending.Add(delivery); }

		// Runs what was queued before this call; what the handlers queue in turn waits for the next frame.
		internal static void Update()
		{
			NetworkServer.AcceptPending();
			foreach (NetworkConnection conn in sockets.ToArray())
				conn.Poll();
			if (pending.Count == 0) return;
			List<Action> due = pending;
			pending = new List<Action>();
			foreach (Action delivery in due)
			{
				try { delivery(); }
				catch (Exception e) { Debug.LogException(e); }
			}
		}

		internal static bool IsLocal(string address)
		{
			if (string.IsNullOrEmpty(address)) return false;
			return address == "localhost" || address == "::1" || address.StartsWith("127.", StringComparison.Ordinal)
				|| string.Equals(address, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
		}

		// A socket connected to a port of this machine, or null when nobody listens there.
		internal static Socket Connect(int port)
		{
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				socket.Connect(new IPEndPoint(IPAddress.Loopback, port));
				return socket;
			}
			catch (SocketException)
			{
				socket.Close();
				return null;
			}
		}

		// A new engine (a test's) starts with no server, clients or sockets.
		internal static void Reset()
		{
			NetworkServer.Shutdown();
			NetworkServer.ClearHandlers();
			foreach (NetworkClient client in NetworkClient.allClients.ToArray())
				client.Shutdown();
			foreach (NetworkConnection conn in sockets.ToArray())
				conn.Disconnect();
			pending.Clear();
		}
	}
}
