using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using Xunit;

// Online play: the game's matchmaking and messages between two Players over loopback sockets. The other Player is played
// here by plain UNET calls (a matchmaker and a client or server of its own) in the same process.
public class OnlineTests : EngineTest
{
	public OnlineTests()
	{
		Environment.SetEnvironmentVariable("MATCHMAKING_PATH", dataPath);
	}

	static MatchmakingController StartMatchmaking()
	{
		GameObject online = new GameObject("Online");
		online.AddComponent<GutsNetworkManager>();
		online.AddComponent<PlayFabCommunicationController>();
		MatchmakingController matchmaking = online.AddComponent<MatchmakingController>();
		online.AddComponent<NetworkingClientMessageController>();
		return matchmaking;
	}

	static void RunUntil(Func<bool> done, int maxFrames = 600)
	{
		for (int i = 0; i < maxFrames && !done(); i++)
			EngineLoop.Step();
		Assert.True(done(), "not reached in " + maxFrames + " frames");
	}

	// The other Player hosts a quick match: it is listed on this machine, the game's quick match joins it and connects
	// to its server over a socket.
	[Fact]
	public void QuickMatchJoinsTheMatchAnotherPlayerHosts()
	{
		PhotonMatchmaker otherMatchmaker = new GameObject("other Player").AddComponent<PhotonMatchmaker>();
		MatchInfo hosted = null;
		otherMatchmaker.CreateMatch("", 2, true, "", "", "", 0, 0, (ok, info, match) => hosted = match);
		RunUntil(() => hosted != null);
		Assert.True(NetworkServer.Listen(hosted.port));
		NetworkConnection joined = null;
		NetworkServer.RegisterHandler(MsgType.Connect, msg => joined = msg.conn);

		MatchmakingController matchmaking = StartMatchmaking();
		bool setUp = false;
		matchmaking.MatchSetupCompleted += () => setUp = true;
		matchmaking.QuickMatch();
		RunUntil(() => setUp);

		Assert.True(matchmaking.isClient);
		Assert.Equal(hosted.networkId, matchmaking.currentMatchInfo.networkId);
		Assert.NotNull(joined);
		Assert.Equal(2, matchmaking.photonMatchmaker.client.CurrentRoom.PlayerCount);
	}

	// The game hosts; the other Player joins its match over a socket. Accepting the match brings back the start of the
	// character selection, the Player's info reaches the host's matchmaking as its opponent, and the host's
	// character-selection handler passes a pick on to the Players.
	[Fact]
	public void GameMessagesRoundTripBetweenTheHostAndTheJoiningPlayer()
	{
		MatchmakingController matchmaking = StartMatchmaking();
		bool setUp = false;
		matchmaking.MatchSetupCompleted += () => setUp = true;
		matchmaking.QuickMatch();
		RunUntil(() => NetworkServer.active);
		Assert.False(matchmaking.isClient);

		PhotonMatchmaker otherMatchmaker = new GameObject("other Player").AddComponent<PhotonMatchmaker>();
		MatchInfo joined = null;
		otherMatchmaker.ListMatches(0, 20, "", false, 0, 0, (ok, info, matches) =>
			otherMatchmaker.JoinMatch(matches[0].networkId, "", "", "", 0, 0, (joinedOk, joinInfo, match) => joined = match));
		RunUntil(() => joined != null);
		NetworkClient other = new NetworkClient();
		bool charSelectionStarted = false;
		CharChooseMessage choice = null;
		other.RegisterHandler(GutsMessageType.START_CHAR_SELECTION, msg => charSelectionStarted = true);
		other.RegisterHandler(GutsMessageType.PLAYER_INFO, msg => { });
		other.RegisterHandler(GutsMessageType.CHARACTER_SELECTED, msg => choice = msg.ReadMessage<CharChooseMessage>());
		other.Connect(joined.address, joined.port);
		RunUntil(() => setUp && other.isConnected);

		other.Send(GutsMessageType.MATCH_ACCEPTED, new UnityEngine.Networking.NetworkSystem.EmptyMessage());
		RunUntil(() => charSelectionStarted);
		NetworkingClientMessageController.Instance.SendMatchAccepted();
		RunUntil(() => matchmaking.isConnected);

		bool opponentKnown = false;
		matchmaking.OnReceivedOponnentInfo += () => opponentKnown = true;
		other.Send(GutsMessageType.PLAYER_INFO, new PlayerInfoMessage { player = new NetworkingPlayer { nickName = "Rival", victories = 3, isClient = true } });
		RunUntil(() => opponentKnown);
		Assert.Equal("Rival", matchmaking.opponent.nickName);
		Assert.Equal(3, matchmaking.opponent.victories);

		other.Send(GutsMessageType.CHARACTER_SELECTED, new CharChooseMessage { player = 1, index = 4, choosing = true });
		RunUntil(() => choice != null);
		Assert.Equal(1, choice.player);
		Assert.Equal(4, choice.index);
		Assert.True(choice.choosing);
	}

	// A Player hosting a direct game announces itself on this machine; the other finds its address and joins it.
	[Fact]
	public void LanDiscoveryFindsTheHostAndDirectPlayJoinsIt()
	{
		GlobalInfo config = ScriptableObject.CreateInstance<GlobalInfo>();
		System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		probe.Start();
		config.networkOptions.port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();

		GameObject hostObject = new GameObject("host");
		NetworkManager host = hostObject.AddComponent<NetworkManager>();
		host.InitializeNetwork(config);
		host.Host();
		hostObject.AddComponent<LanDiscoveryServer>();

		LanDiscoveryClient discovery = new GameObject("discovery").AddComponent<LanDiscoveryClient>();
		discovery.StartReceivingIP();
		for (int i = 0; i < 2000 && discovery.serverAddress == null; i++)
		{
			EngineLoop.Step();
			System.Threading.Thread.Sleep(1);
		}
		Assert.Equal("127.0.0.1", discovery.serverAddress);

		NetworkManager joining = new GameObject("joining").AddComponent<NetworkManager>();
		joining.InitializeNetwork(config);
		joining.Join(discovery.serverAddress);
		RunUntil(() => host.networkPlayerIndex == 1 && joining.networkPlayerIndex == 2);
		Assert.True(host.NetworkMultiplayerApi.IsServer());
		Assert.True(joining.NetworkMultiplayerApi.IsConnected());
	}
}
