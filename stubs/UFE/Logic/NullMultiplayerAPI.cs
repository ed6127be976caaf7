// Stand-in for UFE's NullMultiplayerAPI: the offline form of MultiplayerAPI; it never connects, starts nothing and
// drops what it is given to send.
using UnityEngine;

public class NullMultiplayerAPI : MultiplayerAPI
{
	public override int Connections { get { return 0; } }
	public override NetworkPlayer NetworkPlayer { get { return default(NetworkPlayer); } }

	public override void StartServer(int maxConnections, int port, bool useNat) { }
	public override void StopServer() { }
	public override void Connect(string ip, int port) { }
	public override void Disconnect() { }
	public override NetworkState GetConnectionState() { return NetworkState.Disconnected; }
	public override void SendNetworkMessage<T>(NetworkMessage<T> message) { }
}
