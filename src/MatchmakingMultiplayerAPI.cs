// The game's MatchmakingMultiplayerAPI: the online form of UFE's MultiplayerAPI over the game's matchmaking
// (MatchmakingController), which makes and ends the connection: the host is the server, the Player who joined the client.
// A game network message goes to the opponent as an InGameMessage over UNET; the opponent's InGameMessages, which
// MatchmakingController collects, are handed to the fight's remote player each frame, and tell it the opponent is alive
// (but for a desynced match, which stays stopped).
using UnityEngine;
using UnityEngine.Networking;

public class MatchmakingMultiplayerAPI : MultiplayerAPI
{
	static MatchmakingController Matchmaking { get { return MatchmakingController.Instance; } }

	public override int Connections
	{
		get
		{
			if (Matchmaking == null) return 0;
			if (Matchmaking.isClient)
			{
				NetworkClient client = Matchmaking.GetNetworkManager().client;
				return client != null && client.isConnected ? 1 : 0;
			}
			int count = 0;
			foreach (NetworkConnection conn in NetworkServer.connections)
				if (conn.connectionId != 0 && conn.isConnected) count++;
			return count;
		}
	}

	public override NetworkPlayer NetworkPlayer { get { return default(NetworkPlayer); } }

	public override void StartServer(int maxConnections, int port, bool useNat) { }
	public override void Connect(string ip, int port) { }
	public override void StopServer() { Matchmaking.Disconnect(false); }
	public override void Disconnect() { Matchmaking.Disconnect(false); }

	public override NetworkState GetConnectionState()
	{
		if (Matchmaking == null || !Matchmaking.GetNetworkManager().isNetworkActive) return NetworkState.Disconnected;
		return Matchmaking.isClient ? NetworkState.Client : NetworkState.Server;
	}

	public override void SendNetworkMessage<T>(NetworkMessage<T> message)
	{
		byte[] bytes = message.Serialize();
		InGameMessage inGame = new InGameMessage { bytes = bytes, length = bytes.Length };
		if (Matchmaking.isClient)
			NetworkingClientMessageController.Instance.SendCustomNetworkMessage(GutsMessageType.IN_GAME_MESSAGE, inGame);
		else
			foreach (NetworkConnection conn in NetworkServer.connections)
				if (conn.connectionId != 0 && conn.isConnected) conn.Send(GutsMessageType.IN_GAME_MESSAGE, inGame);
	}

	void Update()
	{
		if (Matchmaking == null || Matchmaking.InGameMessagesList.Count == 0) return;
		InGameMessage[] arrived = Matchmaking.InGameMessagesList.ToArray();
		Matchmaking.InGameMessagesList.Clear();
		if (!Matchmaking.DidDesync) Matchmaking.OpponentIsAlive();
		foreach (InGameMessage inGame in arrived)
			Deliver(inGame.bytes);
	}
}
