// Stand-in for UFE's MatchmakingMultiplayerAPI: the online form of MultiplayerAPI, as yet without a transport; it keeps
// whether it was started as a server, and with no peer it has no connections and sends nothing.
using UnityEngine;

public class MatchmakingMultiplayerAPI : MultiplayerAPI
{
	NetworkState state = NetworkState.Disconnected;

	public override int Connections { get { return 0; } }
	public override NetworkPlayer NetworkPlayer { get { return default(NetworkPlayer); } }

	public override void StartServer(int maxConnections, int port, bool useNat)
	{
		state = NetworkState.Server;
		RaiseServerStarted();
	}

	public override void StopServer() { state = NetworkState.Disconnected; }
	public override void Connect(string ip, int port) { }
	public override void Disconnect() { state = NetworkState.Disconnected; }
	public override NetworkState GetConnectionState() { return state; }
	public override void SendNetworkMessage<T>(NetworkMessage<T> message) { }
}
