using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;
using Steamworks;
using Xunit;

// Online play: the game's matchmaking, messages and fight between two Players over loopback sockets. The other Player
// is played here by plain UNET calls (a matchmaker and a client or server of its own) in the same process.
public class OnlineTests : EngineTest
{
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

	static List<MatchInfoSnapshot> ListMatches(NetworkMatch matchmaker)
	{
		List<MatchInfoSnapshot> listed = null;
		matchmaker.ListMatches(0, 20, "", false, 0, 0, (ok, info, matches) => listed = matches);
		RunUntil(() => listed != null);
		return listed;
	}

	// The other Player hosts a match by that name (a quick match when empty) on its own server.
	static MatchInfo OtherPlayerHosts(string name)
	{
		PhotonMatchmaker otherMatchmaker = new GameObject("other Player").AddComponent<PhotonMatchmaker>();
		MatchInfo hosted = null;
		otherMatchmaker.CreateMatch(name, 2, true, "", "", "", 0, 0, (ok, info, match) => hosted = match);
		RunUntil(() => hosted != null);
		Assert.True(NetworkServer.Listen(hosted.port));
		return hosted;
	}

	// The game starts a quick match and hosts it; the other Player finds it in the list and connects to it.
	static NetworkClient OtherPlayerJoins(MatchmakingController matchmaking)
	{
		bool setUp = false;
		matchmaking.MatchSetupCompleted += () => setUp = true;
		matchmaking.QuickMatch();
		RunUntil(() => NetworkServer.active);
		Assert.False(matchmaking.isClient);

		PhotonMatchmaker otherMatchmaker = new GameObject("other Player").AddComponent<PhotonMatchmaker>();
		MatchInfo joined = null;
		otherMatchmaker.JoinMatch(ListMatches(otherMatchmaker)[0].networkId, "", "", "", 0, 0, (ok, info, match) => joined = match);
		RunUntil(() => joined != null);
		NetworkClient other = new NetworkClient();
		other.Connect(joined.address, joined.port);
		RunUntil(() => setUp && other.isConnected);
		return other;
	}

	static void SendInGame(NetworkClient client, byte[] message)
	{
		client.Send(GutsMessageType.IN_GAME_MESSAGE, new InGameMessage { bytes = message, length = message.Length });
	}

	// The other Player hosts a quick match: it is listed on this machine, the game's quick match joins it and connects
	// to its server over a socket, and both sit in the match's Photon room.
	[Fact]
	public void QuickMatchJoinsTheMatchAnotherPlayerHosts()
	{
		MatchInfo hosted = OtherPlayerHosts("");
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

	// From the main menu by keys: the title (G joins, G goes on), Online (down three, G), then quick play (G). The search
	// joins the match the other Player hosts; after the found-match popup's 5 s the game accepts, the host answers with the
	// start of character selection, and the game opens its online character select.
	[Fact]
	public void QuickPlayFromTheOnlineMenuJoinsAMatchAndReachesCharacterSelection()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
		EngineLoop.Run(180);
		foreach (KeyCode key in new[] { KeyCode.G, KeyCode.G, KeyCode.S, KeyCode.S, KeyCode.S, KeyCode.G })
		{
			Input.PressKey(key);
			EngineLoop.Run(key == KeyCode.G ? 300 : 20);
		}
		GeneralManager gm = UnityEngine.Object.FindObjectOfType<GeneralManager>();
		Assert.True(gm.onlineMenuManager.onlineGO.activeSelf);

		MatchInfo hosted = OtherPlayerHosts("");
		NetworkServer.RegisterHandler(GutsMessageType.MATCH_ACCEPTED, msg => msg.conn.Send(GutsMessageType.START_CHAR_SELECTION, new StartCharSelectionMessage()));

		Input.PressKey(KeyCode.G);
		EngineLoop.Run(2);
		Assert.Equal("LOOKING FOR MATCH", GameObject.Find("LookingForMatch/Text").GetComponent<UILabel>().text);
		Assert.Equal("ui_menu_online_lookingmatch_start", AkSoundEngine.switches[gm.onlineMenuManager.gameObject]["ui_menu_online"]);
		RunUntil(() => gm.charSelectMgr.gameObject.activeSelf, 1200);
		MatchmakingController matchmaking = MatchmakingController.Instance;
		Assert.True(matchmaking.isClient && matchmaking.isConnected);
		Assert.Equal(hosted.networkId, matchmaking.currentMatchInfo.networkId);
		Assert.Equal(GameModeType.Multiplayer_OnlineNormal, Singleton<FlowControl>.instance.gameMode);
		Assert.False(gm.onlineMenuManager.onlineGO.activeSelf);
	}

	// A Player who cancels the search takes its match off the machine's list, so nobody tries to join it.
	[Fact]
	public void CancellingTheSearchTakesTheMatchOffTheList()
	{
		MatchmakingController matchmaking = StartMatchmaking();
		matchmaking.QuickMatch();
		RunUntil(() => NetworkServer.active);
		NetworkMatch otherMatchmaker = new GameObject("other Player").AddComponent<NetworkMatch>();
		Assert.Single(ListMatches(otherMatchmaker));

		matchmaking.Disconnect(false);

		Assert.False(NetworkServer.active);
		Assert.Empty(ListMatches(otherMatchmaker));
	}

	// A friend's invitation, with this Player signed in to Steam at the main menu (its name on the profile, its PlayFab
	// account made by the sign-in): the other Player hosts a friendly match, writes its name in a Steam lobby and invites
	// this user from the overlay (played here as the other user, then this one signs back in). The Steam stand-in raises
	// GameLobbyJoinRequested_t; the game joins the lobby, finds the match by its name, joins it and, once the match is
	// accepted, opens the character select of an online match.
	[Fact]
	public void AFriendsInvitationJoinsTheirMatchAndReachesCharacterSelection()
	{
		const ulong host = 76561198000000001, friend = 76561198000000002;
		SteamManager.SignInForTest(friend, "Friend");
		Environment.SetEnvironmentVariable("STEAM_FRIEND", friend.ToString());
		try
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
			EngineLoop.Run(180);
			foreach (KeyCode key in new[] { KeyCode.G, KeyCode.G })
			{
				Input.PressKey(key);
				EngineLoop.Run(300);
			}
			Assert.Equal("Friend", UnityEngine.Object.FindObjectOfType<UI_Data>().nickname.text);
			Assert.True(PlayFab.PlayFabClientAPI.accounts.ContainsKey(friend.ToString()));

			MatchInfo hosted = OtherPlayerHosts("abcdef");
			NetworkServer.RegisterHandler(GutsMessageType.MATCH_ACCEPTED, msg => msg.conn.Send(GutsMessageType.START_CHAR_SELECTION, new StartCharSelectionMessage()));
			SteamManager.SignInForTest(host, "Host");
			CSteamID lobby = default(CSteamID);
			CallResult<LobbyCreated_t>.Create(null).Set(SteamMatchmaking.CreateLobby(ELobbyType.k_ELobbyTypePrivate, 2), (created, failed) => lobby = new CSteamID(created.m_ulSteamIDLobby));
			SteamAPI.RunCallbacks();
			SteamMatchmaking.SetLobbyData(lobby, "matchName", "abcdef");
			SteamFriends.ActivateGameOverlayInviteDialog(lobby);
			SteamManager.SignInForTest(friend, "Friend");

			GeneralManager gm = UnityEngine.Object.FindObjectOfType<GeneralManager>();
			RunUntil(() => gm.charSelectMgr.gameObject.activeSelf, 1200);
			MatchmakingController matchmaking = MatchmakingController.Instance;
			Assert.True(matchmaking.isClient && matchmaking.isConnected);
			Assert.Equal(hosted.networkId, matchmaking.currentMatchInfo.networkId);
			Assert.Equal(GameModeType.Multiplayer_OnlineNormal, Singleton<FlowControl>.instance.gameMode);
		}
		finally
		{
			Environment.SetEnvironmentVariable("STEAM_FRIEND", null);
			SteamManager.SignOutForTest();
		}
	}

	// Accepting the match brings back the start of the character selection, the other Player's info reaches the host's
	// matchmaking as its opponent, the host's character-selection handler passes a pick on, and the other Player leaving
	// is reported as a disconnection.
	[Fact]
	public void GameMessagesRoundTripBetweenTheHostAndTheJoiningPlayer()
	{
		MatchmakingController matchmaking = StartMatchmaking();
		NetworkClient other = OtherPlayerJoins(matchmaking);
		bool charSelectionStarted = false;
		CharChooseMessage choice = null;
		other.RegisterHandler(GutsMessageType.START_CHAR_SELECTION, msg => charSelectionStarted = true);
		other.RegisterHandler(GutsMessageType.PLAYER_INFO, msg => { });
		other.RegisterHandler(GutsMessageType.CHARACTER_SELECTED, msg => choice = msg.ReadMessage<CharChooseMessage>());

		other.Send(GutsMessageType.MATCH_ACCEPTED, new EmptyMessage());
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

		OpponentDisconnectReason? reason = null;
		matchmaking.OnOpponentDisconnected += (why, confirm) => reason = why;
		other.Disconnect();
		RunUntil(() => reason != null);
		Assert.Equal(OpponentDisconnectReason.Disconnected, reason);
	}

	// The online fight sends each frame's state hash to the other Player, whose inputs it waits for. While the hashes
	// agree the fight goes on; when the other Player's hash of a frame differs, this side sends its field hashes of that
	// frame, reports the desync and stops. (No character data here: the fight runs without fighters.)
	[Fact]
	public void OnlineFightReportsADesyncWhenTheOtherPlayersStateDiffers()
	{
		MatchmakingController matchmaking = StartMatchmaking();
		NetworkClient other = OtherPlayerJoins(matchmaking);
		const long differingFrame = 20;
		long lastHashedFrame = -1;
		FrameDetailedHashMessage details = null;
		other.RegisterHandler(GutsMessageType.IN_GAME_MESSAGE, msg =>
		{
			byte[] bytes = msg.ReadMessage<InGameMessage>().bytes;
			if (bytes[0] == (byte)NetworkMessageType.FrameHash)
			{
				FrameHashMessage hash = new FrameHashMessage(bytes);
				lastHashedFrame = hash.CurrentFrame;
				int answer = hash.CurrentFrame == differingFrame ? hash.Data + 1 : hash.Data;
				SendInGame(other, new FrameHashMessage(2, hash.CurrentFrame, answer).Serialize());
			}
			else if (bytes[0] == (byte)NetworkMessageType.FrameHashDetailed)
				details = new FrameDetailedHashMessage(bytes);
		});
		FrameInput[] noInput = new FrameInput[200];
		for (int i = 0; i < noInput.Length; i++) noInput[i] = new FrameInput(new Dictionary<InputReferences, InputEvents>());
		SendInGame(other, new InputBufferMessage(2, 199, noInput, 199, 199).Serialize());
		OpponentDisconnectReason? reason = null;
		matchmaking.OnOpponentDisconnected += (why, confirm) => reason = why;

		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_OnlineNormal;
		UFE ufe = new GameObject("UFE").AddComponent<UFE>();
		ufe.UFE_Config = ScriptableObject.CreateInstance<GlobalInfo>();
		RunUntil(() => ufe.multiplayerAPI is MatchmakingMultiplayerAPI);
		ufe.OnFixedUpdate += () => { };
		ufe.FireGameBegins();
		RunUntil(() => lastHashedFrame == differingFrame - 1);
		Assert.False(matchmaking.DidDesync);

		RunUntil(() => details != null);
		Assert.True(matchmaking.DidDesync);
		Assert.Equal(OpponentDisconnectReason.Desync, reason);
		Assert.Equal(differingFrame, details.CurrentFrame);
		Assert.Equal(differingFrame - 1, details.Data["ufe.currentNetworkFrame"]);
		long stoppedAt = ufe.currentNetworkFrame;
		EngineLoop.Run(10);
		Assert.Equal(stoppedAt, ufe.currentNetworkFrame);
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
		hostObject.AddComponent<LanDiscoveryServer>().broadcastAddress = "127.0.0.1";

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
