// Stand-in for UNET's NetworkServer: the one server of this process. It listens on a port, accepts the clients that
// connect to that port (the host's own client at once, others on the next frame), and runs its handlers for their messages.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UnityEngine.Networking
{
	public static class NetworkServer
	{
		static readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();
		static readonly List<NetworkConnection> s_Connections = new List<NetworkConnection>();
		static int nextConnectionId = 1;

		public static bool active { get; private set; }
		public static int listenPort { get; private set; }

		public static ReadOnlyCollection<NetworkConnection> connections { get { return s_Connections.AsReadOnly(); } }

		public static bool Listen(int serverPort)
		{
			if (active && listenPort != serverPort)
			{
				Debug.LogError("NetworkServer is already listening on port " + listenPort);
				return false;
			}
			active = true;
			listenPort = serverPort;
			return true;
		}

		public static void RegisterHandler(short msgType, NetworkMessageDelegate handler) { handlers[msgType] = handler; }

		public static void UnregisterHandler(short msgType) { handlers.Remove(msgType); }

		public static void ClearHandlers() { handlers.Clear(); }

		public static bool SendToAll(short msgType, MessageBase msg)
		{
			bool result = true;
			foreach (NetworkConnection conn in s_Connections.ToArray())
				result &= conn.Send(msgType, msg);
			return result;
		}

		public static void Shutdown()
		{
			foreach (NetworkConnection conn in s_Connections.ToArray())
				conn.Disconnect();
			s_Connections.Clear();
			active = false;
		}

		internal static bool IsListening(string address, int port)
		{
			return active && port == listenPort && LoopbackTransport.IsLocal(address);
		}

		// Pairs a client's end with a new server end; the host's own client gets connection id 0.
		internal static NetworkConnection Accept(NetworkConnection clientEnd, bool localClient)
		{
			int id = localClient ? 0 : nextConnectionId++;
			NetworkConnection serverEnd = new NetworkConnection(id, localClient ? "localClient" : "127.0.0.1", handlers);
			serverEnd.onClosed = conn => s_Connections.Remove(conn);
			serverEnd.peer = clientEnd;
			clientEnd.peer = serverEnd;
			clientEnd.connectionId = id;
			s_Connections.Add(serverEnd);
			return serverEnd;
		}
	}
}
