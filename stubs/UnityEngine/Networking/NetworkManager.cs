// Stand-in for UNET's NetworkManager (HLAPI): starts and stops the server, the host's own client or a client, runs the
// matchmaker, and turns connection and match events into the virtual On... callbacks a subclass overrides.
using System.Collections.Generic;
using UnityEngine.Networking.Match;

namespace UnityEngine.Networking
{
	public class NetworkManager : MonoBehaviour
	{
		public string networkAddress = "localhost";
		public int networkPort = 7777;
		public bool autoCreatePlayer = true;
		public bool isNetworkActive;
		public NetworkClient client;
		public NetworkMatch matchMaker;
		public MatchInfo matchInfo;
		public List<MatchInfoSnapshot> matches;

		ConnectionConfig m_ConnectionConfig;
		GlobalConfig m_GlobalConfig;
		readonly List<QosType> m_Channels = new List<QosType>();
		bool serverStarted;

		public ConnectionConfig connectionConfig
		{
			get { return m_ConnectionConfig ?? (m_ConnectionConfig = new ConnectionConfig()); }
		}

		public GlobalConfig globalConfig
		{
			get { return m_GlobalConfig ?? (m_GlobalConfig = new GlobalConfig()); }
		}

		public List<QosType> channels { get { return m_Channels; } }

		public bool StartServer()
		{
			// Only listens on networkPort; connectionConfig, globalConfig and channels are kept
			// but never applied here, unlike Unity's StartServer, which can configure the
			// transport with them.
			if (!NetworkServer.Listen(networkPort))
			{
				Debug.LogError("StartServer listen failed.");
				return false;
			}
			serverStarted = true;
			NetworkServer.RegisterHandler(MsgType.Connect, msg => OnServerConnect(msg.conn));
			NetworkServer.RegisterHandler(MsgType.Disconnect, msg => OnServerDisconnect(msg.conn));
			NetworkServer.RegisterHandler(MsgType.Ready, msg => msg.conn.isReady = true);
			// No player objects are spawned by this stand-in.
			NetworkServer.RegisterHandler(MsgType.AddPlayer, msg => { });
			isNetworkActive = true;
			return true;
		}

		public NetworkClient StartClient() { return StartClient(networkAddress, networkPort); }

		/// <summary>
		/// Connects straight to the match's address and port; Unity's NetworkManager connects to a
		/// match through the relay.
		/// </summary>
		public NetworkClient StartClient(MatchInfo info)
		{
			matchInfo = info;
			return StartClient(info.address, info.port);
		}

		NetworkClient StartClient(string address, int port)
		{
			client = NewClient();
			client.Connect(address, port);
			isNetworkActive = true;
			return client;
		}

		public virtual NetworkClient StartHost()
		{
			if (!StartServer()) return null;
			client = NewClient();
			client.ConnectLocalServer();
			return client;
		}

		public virtual NetworkClient StartHost(MatchInfo info)
		{
			matchInfo = info;
			networkPort = info.port;
			return StartHost();
		}

		NetworkClient NewClient()
		{
			NetworkClient newClient = new NetworkClient();
			newClient.RegisterHandler(MsgType.Connect, msg => OnClientConnect(msg.conn));
			newClient.RegisterHandler(MsgType.Disconnect, msg => OnClientDisconnect(msg.conn));
			return newClient;
		}

		public void StopHost()
		{
			StopServer();
			StopClient();
		}

		// A host's match goes with its server.
		public void StopServer()
		{
			if (!serverStarted) return;
			serverStarted = false;
			if (matchMaker != null && matchInfo != null)
			{
				matchMaker.DestroyMatch(matchInfo.networkId, matchInfo.domain, OnDestroyMatch);
				matchInfo = null;
			}
			NetworkServer.Shutdown();
			isNetworkActive = false;
		}

		// A client leaves its match as it stops.
		public void StopClient()
		{
			if (client != null)
			{
				client.Shutdown();
				client = null;
			}
			if (matchMaker != null && matchInfo != null)
			{
				matchMaker.DropConnection(matchInfo.networkId, matchInfo.nodeId, matchInfo.domain, OnDropConnection);
				matchInfo = null;
			}
			isNetworkActive = false;
		}

		public virtual void StartMatchMaker()
		{
			matchMaker = gameObject.AddComponent<NetworkMatch>();
		}

		public virtual void StopMatchMaker()
		{
			if (matchMaker != null && matchInfo != null)
				matchMaker.DropConnection(matchInfo.networkId, matchInfo.nodeId, matchInfo.domain, OnDropConnection);
			if (matchMaker != null)
			{
				Destroy(matchMaker);
				matchMaker = null;
			}
			matchInfo = null;
			matches = null;
		}

		public virtual void OnServerConnect(NetworkConnection conn) { }
		public virtual void OnServerDisconnect(NetworkConnection conn) { }
		/// <summary>
		/// Nothing in this stub calls OnServerError or OnClientError; Unity's NetworkManager calls
		/// them from its Error message handlers.
		/// </summary>
		public virtual void OnServerError(NetworkConnection conn, int errorCode) { }

		public virtual void OnClientConnect(NetworkConnection conn)
		{
			ClientScene.Ready(conn);
			if (autoCreatePlayer) ClientScene.AddPlayer(0);
		}

		public virtual void OnClientDisconnect(NetworkConnection conn) { StopClient(); }
		public virtual void OnClientError(NetworkConnection conn, int errorCode) { }

		public virtual void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (success) StartHost(matchInfo);
			else Debug.LogError("Create Failed:" + extendedInfo);
		}

		public virtual void OnMatchList(bool success, string extendedInfo, List<MatchInfoSnapshot> matchList)
		{
			matches = matchList;
		}

		public virtual void OnMatchJoined(bool success, string extendedInfo, MatchInfo matchInfo)
		{
			if (success) StartClient(matchInfo);
			else Debug.LogError("Join Failed:" + extendedInfo);
		}

		public virtual void OnDestroyMatch(bool success, string extendedInfo) { }
		public virtual void OnDropConnection(bool success, string extendedInfo) { }
	}
}
