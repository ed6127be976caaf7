// Stand-in for UNET's NetworkServer: the one server of this process. It listens on a TCP port of 127.0.0.1, takes the
// Players that connect to it (and the host's own client at once), and runs its handlers for their messages.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine.Networking
{
	public static class NetworkServer
	{
		static readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();
		static readonly List<NetworkConnection> s_Connections = new List<NetworkConnection>();
		static int nextConnectionId = 1;
		static TcpListener listener;

		public static bool active { get; private set; }
		public static int listenPort { get; private set; }

		public static ReadOnlyCollection<NetworkConnection> connections { get { return s_Connections.AsReadOnly(); } }

		public static bool Listen(int serverPort)
		{
			if (active)
			{
				if (listenPort == serverPort) return true;
				Debug.LogError("NetworkServer is already listening on port " + listenPort);
				return false;
			}
			try
			{
				listener = new TcpListener(IPAddress.Loopback, serverPort);
				listener.Start();
			}
			catch (SocketException e)
			{
				listener = null;
				Debug.LogError("NetworkServer could not listen on port " + serverPort + ": " + e.Message);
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
			if (listener != null) listener.Stop();
			listener = null;
			foreach (NetworkConnection conn in s_Connections.ToArray())
				conn.Disconnect();
			s_Connections.Clear();
			active = false;
		}

		// Each Player that connected to the socket gets its end here, then the Connect handler runs.
		internal static void AcceptPending()
		{
			while (listener != null && listener.Pending())
			{
				Socket socket = listener.AcceptSocket();
				NetworkConnection conn = Add(nextConnectionId++, ((IPEndPoint)socket.RemoteEndPoint).Address.ToString());
				conn.Attach(socket);
				conn.InvokeEvent(MsgType.Connect);
			}
		}

		// The host's own client is paired with a server end in this process, with connection id 0.
		internal static NetworkConnection AcceptLocal(NetworkConnection clientEnd)
		{
			NetworkConnection serverEnd = Add(0, "localClient");
			serverEnd.peer = clientEnd;
			clientEnd.peer = serverEnd;
			clientEnd.connectionId = 0;
			return serverEnd;
		}

		static NetworkConnection Add(int id, string address)
		{
			NetworkConnection conn = new NetworkConnection(id, address, handlers);
			conn.onClosed = c => s_Connections.Remove(c);
			s_Connections.Add(conn);
			return conn;
		}
	}
}
