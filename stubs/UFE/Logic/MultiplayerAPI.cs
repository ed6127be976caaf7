// Stand-in for UFE's MultiplayerAPI: the connection service a fight talks through (server/client state, connection
// events, sending a game network message, handing the opponent's messages to the fight's remote player); the forms below
// say how the messages travel.
using System;
using UnityEngine;

public abstract class MultiplayerAPI : MonoBehaviour
{
	public event Action OnServerConnectionSuccess;
	public event Action<NetworkConnectionError> OnServerConnectionError;
	public event Action<NetworkDisconnection> OnDisconnection;
	public event Action<NetworkPlayer> OnPlayerConnectedToServer;
	public event Action<NetworkPlayer> OnPlayerDisconnectedFromServer;
	public event Action OnServerStarted;

	public string gameName { get; protected set; }
	public abstract int Connections { get; }
	public abstract NetworkPlayer NetworkPlayer { get; }

	public virtual void Initialize(string gameName) { this.gameName = gameName; }
	public abstract void StartServer(int maxConnections, int port, bool useNat);
	public abstract void StopServer();
	public abstract void Connect(string ip, int port);
	public abstract void Disconnect();
	public abstract NetworkState GetConnectionState();
	public abstract void SendNetworkMessage<T>(NetworkMessage<T> message);

	public bool IsServer() { return GetConnectionState() == NetworkState.Server; }
	public bool IsConnected() { return GetConnectionState() != NetworkState.Disconnected && Connections > 0; }

	protected void RaiseServerConnectionSuccess() { if (OnServerConnectionSuccess != null) OnServerConnectionSuccess(); }
	protected void RaiseServerConnectionError(NetworkConnectionError error) { if (OnServerConnectionError != null) OnServerConnectionError(error); }
	protected void RaiseDisconnection(NetworkDisconnection info) { if (OnDisconnection != null) OnDisconnection(info); }
	protected void RaisePlayerConnectedToServer(NetworkPlayer player) { if (OnPlayerConnectedToServer != null) OnPlayerConnectedToServer(player); }
	protected void RaisePlayerDisconnectedFromServer(NetworkPlayer player) { if (OnPlayerDisconnectedFromServer != null) OnPlayerDisconnectedFromServer(player); }
	protected void RaiseServerStarted() { if (OnServerStarted != null) OnServerStarted(); }

	// A message from the opponent goes to the fight's remote player.
	protected void Deliver(byte[] message)
	{
		UFE ufe = FindObjectOfType<UFE>();
		RemotePlayerController remote = ufe != null ? ufe.RemotePlayerController : null;
		if (remote != null) remote.OnMessageReceived(message, default(NetworkMessageInfo));
	}
}
