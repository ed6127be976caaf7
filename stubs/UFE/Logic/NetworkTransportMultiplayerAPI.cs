// Stand-in for UFE's NetworkTransportMultiplayerAPI: the direct (LAN) form of MultiplayerAPI over UNET, which the game's
// NetworkManager looks up by name: StartServer listens on a port of this machine and takes one opponent, Connect joins
// the server at an address; the game network messages travel as InGameMessages and go to the fight's remote player.
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Keeps at most one opponent: the server disconnects any further connection. Connections and sends
/// use the client's own connection or the accepted one, and only while it is connected. The
/// maxConnections and useNat arguments are not read, and NetworkPlayer is always the default value.
/// </summary>
public class NetworkTransportMultiplayerAPI : MultiplayerAPI
{
	NetworkState state = NetworkState.Disconnected;
	NetworkClient client;
	NetworkConnection opponent;

	public override int Connections { get { return Opponent() != null ? 1 : 0; } }
	public override NetworkPlayer NetworkPlayer { get { return default(NetworkPlayer); } }

	NetworkConnection Opponent()
	{
		NetworkConnection conn = state == NetworkState.Client ? client.connection : opponent;
		return conn != null && conn.isConnected ? conn : null;
	}

	public override void StartServer(int maxConnections, int port, bool useNat)
	{
		if (!NetworkServer.Listen(port))
		{
			RaiseServerConnectionError(NetworkConnectionError.ConnectionFailed);
			return;
		}
		state = NetworkState.Server;
		NetworkServer.RegisterHandler(MsgType.Connect, msg =>
		{
			if (Opponent() != null)
			{
				msg.conn.Disconnect();
				return;
			}
			opponent = msg.conn;
			RaisePlayerConnectedToServer(new NetworkPlayer(msg.conn.address, port));
		});
		NetworkServer.RegisterHandler(MsgType.Disconnect, msg =>
		{
			if (msg.conn != opponent) return;
			opponent = null;
			RaisePlayerDisconnectedFromServer(new NetworkPlayer(msg.conn.address, port));
		});
		NetworkServer.RegisterHandler(GutsMessageType.IN_GAME_MESSAGE, Received);
		RaiseServerStarted();
	}

	public override void StopServer()
	{
		NetworkServer.Shutdown();
		opponent = null;
		state = NetworkState.Disconnected;
	}

	public override void Connect(string ip, int port)
	{
		client = new NetworkClient();
		client.RegisterHandler(MsgType.Connect, msg =>
		{
			state = NetworkState.Client;
			RaiseServerConnectionSuccess();
		});
		client.RegisterHandler(MsgType.Disconnect, msg =>
		{
			if (state != NetworkState.Client)
			{
				RaiseServerConnectionError(NetworkConnectionError.ConnectionFailed);
				return;
			}
			state = NetworkState.Disconnected;
			RaiseDisconnection(NetworkDisconnection.LostConnection);
		});
		client.RegisterHandler(GutsMessageType.IN_GAME_MESSAGE, Received);
		client.Connect(ip, port);
	}

	public override void Disconnect()
	{
		if (client != null) client.Disconnect();
		state = NetworkState.Disconnected;
	}

	public override NetworkState GetConnectionState() { return state; }

	public override void SendNetworkMessage<T>(NetworkMessage<T> message)
	{
		NetworkConnection conn = Opponent();
		if (conn == null) return;
		byte[] bytes = message.Serialize();
		conn.Send(GutsMessageType.IN_GAME_MESSAGE, new InGameMessage { bytes = bytes, length = bytes.Length });
	}

	void Received(UnityEngine.Networking.NetworkMessage msg)
	{
		Deliver(msg.ReadMessage<InGameMessage>().bytes);
	}
}
