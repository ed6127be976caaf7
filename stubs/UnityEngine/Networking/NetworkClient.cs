// Stand-in for UNET's NetworkClient: connects over TCP to the server listening on a port of this machine (another Player's
// or this one's); Connect reaches its handlers on the next frame. An address of another machine, or a port nobody listens
// on, ends in Disconnect with a Timeout error.
using System.Collections.Generic;
using System.Net.Sockets;

namespace UnityEngine.Networking
{
	public class NetworkClient
	{
		static readonly List<NetworkClient> s_Clients = new List<NetworkClient>();

		readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();
		NetworkConnection m_Connection;
		bool connected;

		public NetworkClient() { s_Clients.Add(this); }

		public static List<NetworkClient> allClients { get { return s_Clients; } }

		public NetworkConnection connection { get { return m_Connection; } }

		public bool isConnected { get { return connected && m_Connection != null && m_Connection.isConnected; } }

		public void RegisterHandler(short msgType, NetworkMessageDelegate handler) { handlers[msgType] = handler; }

		public void UnregisterHandler(short msgType) { handlers.Remove(msgType); }

		public void Connect(string serverIp, int serverPort)
		{
			Disconnect();
			NetworkConnection conn = NewConnection(serverIp);
			Socket socket = LoopbackTransport.IsLocal(serverIp) ? LoopbackTransport.Connect(serverPort) : null;
			LoopbackTransport.Post(() =>
			{
				if (m_Connection != conn)
				{
					if (socket != null) socket.Close();
					return;
				}
				if (socket == null)
				{
					conn.Closed(NetworkError.Timeout);
					return;
				}
				conn.Attach(socket);
				connected = true;
				conn.InvokeEvent(MsgType.Connect);
			});
		}

		// The host's own client: the server hears of it at once, the client on the next frame.
		internal void ConnectLocalServer()
		{
			Disconnect();
			NetworkConnection conn = NewConnection("localServer");
			NetworkServer.AcceptLocal(conn).InvokeEvent(MsgType.Connect);
			LoopbackTransport.Post(() =>
			{
				if (m_Connection != conn || !conn.isConnected) return;
				connected = true;
				conn.InvokeEvent(MsgType.Connect);
			});
		}

		NetworkConnection NewConnection(string address)
		{
			NetworkConnection conn = new NetworkConnection(-1, address, handlers);
			conn.onClosed = ClientScene.HandleClientDisconnect;
			m_Connection = conn;
			return conn;
		}

		public bool Send(short msgType, MessageBase msg) { return SendByChannel(msgType, msg, Channels.DefaultReliable); }

		public bool SendByChannel(short msgType, MessageBase msg, int channelId)
		{
			if (!isConnected)
			{
				Debug.LogError("NetworkClient SendByChannel when not connected to a server");
				return false;
			}
			return m_Connection.SendByChannel(msgType, msg, channelId);
		}

		public void Disconnect()
		{
			connected = false;
			if (m_Connection == null) return;
			ClientScene.HandleClientDisconnect(m_Connection);
			m_Connection.Disconnect();
			m_Connection = null;
		}

		public void Shutdown()
		{
			Disconnect();
			s_Clients.Remove(this);
		}
	}
}
