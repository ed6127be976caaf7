/*
 * Sets up a multiplayer transport at runtime, then hosts or joins a session and tracks the local
 * player's slot through connection callbacks. InitializeNetwork must run first, because Host, Join
 * and the listener methods use networkMultiplayerAPI and UFE_Config. Host and Join subscribe the
 * transport events. The handlers then set networkPlayerIndex and put back the configured
 * runInBackground when the session ends. The quit path sets closing, which keeps the handlers from
 * resetting state. The handlers set disconnecting, which keeps EnsureNetworkDisconnection from
 * tearing down a session that is already lost.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetworkManager : MonoBehaviour
{
	public GlobalInfo UFE_Config;
	public InputField ipTextField;
	/// <summary>
	/// Set to 0 when there is no peer or the session ended, 1 when a player connects to this host,
	/// and 2 when this instance has connected as a client.
	/// </summary>
	public int networkPlayerIndex { get; private set; }
	protected MultiplayerAPI networkMultiplayerAPI;
	public MultiplayerAPI NetworkMultiplayerApi { get { return networkMultiplayerAPI; } }
	private bool closing;
	private bool disconnecting;

	// = = = = = = = = = = = = = = = = = =

	public void InitializeNetwork(GlobalInfo config)
	{
        Debug.Log("Initializing UFE Networking!");
		UFE_Config = config;
		// The transport class is found by name and attached to this GameObject as a component, so
		// it lives and dies with this object.
		networkMultiplayerAPI = (gameObject.AddComponent(UFE.SearchClass("NetworkTransportMultiplayerAPI")) as MultiplayerAPI);
		UnityEngine.NetworkView networkView = gameObject.AddComponent<UnityEngine.NetworkView>();
		// The NetworkView is added with state synchronization turned off, so nothing is synced
		// automatically through it.
		networkView.stateSynchronization = UnityEngine.NetworkStateSynchronization.Off;
        networkMultiplayerAPI.Initialize(config.gameName);
	}

	public void Host()
	{
        // Listeners are attached before starting, so the server-started callback reaches
        // OnServerInitialized.
        AddNetworkEventListeners();
        networkMultiplayerAPI.StartServer(2, UFE_Config.networkOptions.port, true);
	}

	public void Join(string ip)
	{
        AddNetworkEventListeners();
        networkMultiplayerAPI.Connect(ip, UFE_Config.networkOptions.port);
	}

	// = = = = = = = = = = = = = = = = = =

	protected void AddNetworkEventListeners()
	{
        // Unsubscribing each handler first keeps repeated Host or Join calls from stacking
        // duplicate handlers on the same event.
        networkMultiplayerAPI.OnServerConnectionSuccess -= OnConnectedToServer;
        networkMultiplayerAPI.OnDisconnection -= OnDisconnectedFromServer;
        networkMultiplayerAPI.OnServerConnectionError -= OnFailedToConnect;
        networkMultiplayerAPI.OnPlayerConnectedToServer -= OnPlayerConnected;
        networkMultiplayerAPI.OnPlayerDisconnectedFromServer -= OnPlayerDisconnected;
        networkMultiplayerAPI.OnServerStarted -= OnServerInitialized;

        networkMultiplayerAPI.OnServerConnectionSuccess += OnConnectedToServer;
        networkMultiplayerAPI.OnDisconnection += OnDisconnectedFromServer;
        networkMultiplayerAPI.OnServerConnectionError += OnFailedToConnect;
        networkMultiplayerAPI.OnPlayerConnectedToServer += OnPlayerConnected;
        networkMultiplayerAPI.OnPlayerDisconnectedFromServer += OnPlayerDisconnected;
        networkMultiplayerAPI.OnServerStarted += OnServerInitialized;
	}

	protected void RemoveNetworkEventListeners()
	{
        networkMultiplayerAPI.OnServerConnectionSuccess -= OnConnectedToServer;
        networkMultiplayerAPI.OnDisconnection -= OnDisconnectedFromServer;
        networkMultiplayerAPI.OnServerConnectionError -= OnFailedToConnect;
        networkMultiplayerAPI.OnPlayerConnectedToServer -= OnPlayerConnected;
        networkMultiplayerAPI.OnPlayerDisconnectedFromServer -= OnPlayerDisconnected;
        networkMultiplayerAPI.OnServerStarted -= OnServerInitialized;
	}

	// = = = = = = = = = = = = = = = = = =

	protected void OnConnectedToServer()
	{
		if(UFE_Config.debugOptions.connectionLog){ Debug.Log("Connected to server"); }
		// The client side always takes slot 2; the host side gets 1 in OnPlayerConnected.
		this.networkPlayerIndex = 2;
	}

	protected void OnDisconnectedFromServer(UnityEngine.NetworkDisconnection info)
	{
        if (UFE_Config.debugOptions.connectionLog) { Debug.Log("Disconnected from server: " + info); }
        // While quitting, state is left as it is. Otherwise the session is marked lost, so
        // EnsureNetworkDisconnection will not disconnect a second time.
        if (!closing)
        {
            disconnecting = true;
            networkPlayerIndex = 0;
            // Puts back the configured background setting, undoing the true that
            // OnServerInitialized forces while hosting.
            Application.runInBackground = UFE_Config.runInBackground;
        }
	}

    protected void OnFailedToConnect(NetworkConnectionError error)
    {
        Application.runInBackground = UFE_Config.runInBackground;
    }

	protected void OnPlayerConnected(UnityEngine.NetworkPlayer player)
	{
		if(UFE_Config.debugOptions.connectionLog){ Debug.Log("Player connected"); }
		this.networkPlayerIndex = 1;
	}

	protected void OnPlayerDisconnected(UnityEngine.NetworkPlayer player)
	{
        Debug.Log("OnPlayerDisconnected");

        if (!closing)
        {
            disconnecting = true;
            networkPlayerIndex = 0;
            Application.runInBackground = UFE_Config.runInBackground;
        }
	}

	protected void OnServerInitialized()
	{
        Debug.Log("OnServerInitialized");

        Application.runInBackground = true;
		this.networkPlayerIndex = 0;
		this.disconnecting = false;

		// With fakeNetwork on, the host at once acts as if a peer joined, passing its own
		// NetworkPlayer, so networkPlayerIndex becomes 1 with no real connection.
		if(UFE_Config.networkOptions.fakeNetwork){ OnPlayerConnected(networkMultiplayerAPI.NetworkPlayer); }
	}

	protected void OnApplicationQuit()
	{
		closing = true;
		EnsureNetworkDisconnection();
	}

	/// <summary>
	/// Handlers are removed before Disconnect or StopServer, so this planned shutdown does not
	/// trigger them. Nothing happens when disconnecting is set, when there is no transport, or when
	/// the state is neither Client nor Server.
	/// </summary>
	protected void EnsureNetworkDisconnection()
	{
		if(!disconnecting && networkMultiplayerAPI)
		{
			NetworkState connectionState = networkMultiplayerAPI.GetConnectionState();
			if(connectionState == NetworkState.Client)
			{
                RemoveNetworkEventListeners();
				networkMultiplayerAPI.Disconnect();
			}
			else if(connectionState == NetworkState.Server)
			{
                RemoveNetworkEventListeners();
				networkMultiplayerAPI.StopServer();
			}
		}
	}
}
