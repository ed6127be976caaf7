/*
 * Client side of the matchmaking protocol: once RegisterClientHandlers takes the NetworkManager's
 * client, incoming messages are routed to the character and stage select managers and to the
 * opponent record in MatchmakingController. Sends go through two helpers that do nothing without a
 * connected client and only log exceptions. Player info and navigation are sent by coroutines
 * twenty times, half a second apart, and received copies are filtered by isClient so each side
 * keeps only the opponent's. Opponent navigation that arrives before the opponent record is held
 * and applied later through the OnReceivedOponnentInfo event.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;
using System.Collections;

public class NetworkingClientMessageController : MonoBehaviour
{

	private static NetworkingClientMessageController instance = null;
	
	public GlobalInfo UFE_Config;
	
	NetworkClient client;
	CharSelectManager charSelManager;
	StageSelectManager stageSelectManager;
	public int id;
	MainNavigation opponentNavigation;
	bool canLoop = true;
	
	void Awake()
	{
		// The first instance to wake becomes the singleton; later instances stay alive but
		// Instance never returns them.
		if(instance == null) instance = this;
	}
	
	public static NetworkingClientMessageController Instance {
		get { return instance; }
	}
	
	public void RegisterClientHandlers()
	{
		MatchmakingLogger.Log("RegisterClientHandlers()");
		
		// Must run after the network manager has created its client; until then client is null and
		// every send helper silently does nothing.
		client = MatchmakingController.Instance.GetNetworkManager().client;
		client.RegisterHandler(GutsMessageType.CHARACTER_CHANGED, OnCharacterChanged);
		client.RegisterHandler(GutsMessageType.CHARACTER_SELECTED, OnCharacterSelected);
		client.RegisterHandler(GutsMessageType.SCENARIO_SELECTED, OnScenarioSelected);
		
		client.RegisterHandler(GutsMessageType.PLAYER_INFO, OnReceivedPlayer);
		client.RegisterHandler (GutsMessageType.START_CHAR_SELECTION, StartCharSelection);
		client.RegisterHandler(GutsMessageType.PLAYER_NAVIGATION_INFO, OnNavigationInfoReceived);
		
		
	}
	
	public void SendCustomNetworkMessage(short msgType, MessageBase msg)
	{
		
		// The result of Send is discarded; only an exception leaves a trace, through the log.
		if(client != null && client.isConnected)
		{
			try{
				bool sended = client.Send(msgType, msg);
			}catch(System.Exception)
			{
				MatchmakingLogger.Log("Message couldn't be sent.");
			}
		}
	}

	public void SendReliableCustomNetworkMessage(short msgType, MessageBase msg)
	{
		
		if(client != null && client.isConnected)
		{
			try{
				// Same as SendCustomNetworkMessage, but names the DefaultReliable channel
				// explicitly.
				bool sended = client.SendByChannel(msgType, msg, Channels.DefaultReliable);
			}catch(System.Exception)
			{
				MatchmakingLogger.Log("Message couldn't be sent.");
			}
		}
	}

	public void SendMatchAccepted()
	{
		MatchmakingLogger.Log("SendMatchAccepted");
		if(client != null && client.isConnected)
		{
			// Has no try/catch, unlike the two send helpers, so a send exception reaches the
			// caller.
			client.Send(GutsMessageType.MATCH_ACCEPTED, new EmptyMessage());
		}
	}

	void StartCharSelection(NetworkMessage msg)
	{
		MatchmakingLogger.Log("StartCharSelection");
		// The server's START_CHAR_SELECTION message only triggers loading of the online match
		// scene.
		MatchmakingController.Instance.LoadOnlineMatchScene();
	}
	
	public void CreateAndSendNetworkingPlayer()
	{
		StartCoroutine(CreateAndSendPlayer());
	}
	
	/// <summary>
	/// If the PlayFab controller or its player is missing, the coroutine ends without sending
	/// anything.
	/// </summary>
	private IEnumerator CreateAndSendPlayer()
	{
		//verify not null
		if(PlayFabCommunicationController.Instance != null 
		   && PlayFabCommunicationController.Instance.player != null)
		{
			MatchmakingLogger.Log("CreateAndSendNetworkingPlayer");
			
			// Twenty sends at 0.5 s intervals repeat the info for about ten seconds; each copy
			// received by the other side replaces its opponent and fires the event again.
			for (int i = 0; i < 20; i++) 
			{
				var playerMessage = new PlayerInfoMessage();
				// The message holds the PlayFab controller's own player object, so setting
				// isClient here also changes that shared record and mySelf.
				playerMessage.player = PlayFabCommunicationController.Instance.player;
				playerMessage.player.isClient = MatchmakingController.Instance.isClient;
				
				SendReliableCustomNetworkMessage(GutsMessageType.PLAYER_INFO, playerMessage);
				//set in mySelf
				
				MatchmakingController.Instance.mySelf = playerMessage.player;
				yield return new WaitForSeconds(0.5f);
			}
			
		}
		
	}
	
	void OnReceivedPlayer(NetworkMessage msg)
	{
		var infoRead = msg.ReadMessage<PlayerInfoMessage>();
		// Info carrying our own isClient value is ignored, so only the opponent's record is
		// stored.
		if(infoRead.player.isClient != MatchmakingController.Instance.isClient)
		{
			MatchmakingController.Instance.opponent = infoRead.player;
			MatchmakingController.Instance.Fire_OnReceivedOpponentInfo();
		}
	}
	
	
	void OnCharacterChanged(NetworkMessage msg)
	{
		var charSelMessage = msg.ReadMessage<CharSelectionMessage>();
		// The manager is looked up once and cached; if no CharSelectManager exists, the message is
		// dropped.
		if(charSelManager == null)
		{
			charSelManager = FindObjectOfType<CharSelectManager>();
		}
		
		if(charSelManager == null) return;
		
		MatchmakingLogger.Log("OnCharacterChanged player:" + charSelMessage.player 
		                      + " char:" + charSelMessage.navigationValue);
		
		// navigationValue, not index, is passed on as the character value.
		charSelManager.ChangeCharacterFromNetworking(charSelMessage.player, charSelMessage.navigationValue);
		
	}
	
	void OnCharacterSelected(NetworkMessage msg)
	{
		var charChoiced = msg.ReadMessage<CharChooseMessage>();
		
		if(charSelManager == null)
		{
			charSelManager = FindObjectOfType<CharSelectManager>();
		}
		
		if(charSelManager != null)
		{
			if(charChoiced.choosing)
			{
				MatchmakingLogger.Log("OnCharacterSelected player:" + charChoiced.player + " CONFIRM");
				
				charSelManager.SelectOptionMultiplayer(charChoiced.player, false);
			}else
			{
				MatchmakingLogger.Log("OnCharacterSelected player:" + charChoiced.player + " CANCEL");
				charSelManager.CancelCharSelectedMultiplayer(charChoiced.player, false);
			}
		}
	}
	
	void OnScenarioSelected(NetworkMessage msg)
	{
		var scenarioSelected = msg.ReadMessage<ScenarioSelectionMessage>();
		MatchmakingLogger.Log ("Selected scenarios: ");
		// Slot 0 holds the client's pick and slot 1 the server's, as ServerCharSelectHandler fills
		// them.
		MatchmakingLogger.Log("1: " + scenarioSelected.scenariosSelected[0] + " - Preset: " + scenarioSelected.presetsSelected[0] + " - Intervention: " + scenarioSelected.interventionSelected[0]);
		MatchmakingLogger.Log("2: " + scenarioSelected.scenariosSelected[1] + " - Preset: " + scenarioSelected.presetsSelected[1] + " - Intervention: " + scenarioSelected.interventionSelected[1]);
		MatchmakingLogger.Log("Scenario selected by server: " + scenarioSelected.scenarioID + " | Preset selected: " + scenarioSelected.presetID + " | Intervention selected: " + scenarioSelected.enableIntervention);
		if(stageSelectManager == null)
		{
			stageSelectManager = GameObject.FindObjectOfType<StageSelectManager>();
		}
		// The lookup result is used directly, so this handler expects a StageSelectManager to
		// exist when the message arrives.
		stageSelectManager.LoadScenarioFromMultiplayer(scenarioSelected);
	}
	
	void OnScenarioConfirmed(NetworkMessage msg)
	{
		
	}
	
	public void SendCurrentNavigation()
	{
		
		MatchmakingLogger.Log("SendCurrentNavigation");
		StartCoroutine(SendNavigation());
	}
	
	private IEnumerator SendNavigation()
	{
		// Always reports CharacterSelect, twenty times at 0.5 s intervals, whatever screen is
		// actually shown.
		for (int i = 0; i < 20; i++) 
		{
			var playerMessage = new PlayerNavigationInfoMessage();
			playerMessage.currentNavigation = MainNavigation.CharacterSelect;
			playerMessage.isClient = MatchmakingController.Instance.isClient;
			SendCustomNetworkMessage(GutsMessageType.PLAYER_NAVIGATION_INFO, playerMessage);
			
			yield return new WaitForSeconds(0.5f);
		}
		
	}
	
	void OnNavigationInfoReceived(NetworkMessage msg)
	{
		var infoRead = msg.ReadMessage<PlayerNavigationInfoMessage>();
		// ServerCharSelectHandler relays this message to every connection, so copies carrying our
		// own isClient value are dropped here.
		if(infoRead == null || infoRead.isClient == MatchmakingController.Instance.isClient) return;
		
		MatchmakingLogger.Log("Opponent navigation: " + infoRead.currentNavigation);
		opponentNavigation = infoRead.currentNavigation;
		SetOpponentNavigation();
	}
	
	void SetOpponentNavigation()
	{
		// Unsubscribing first keeps the handler registered at most once; while opponent is null it
		// resubscribes and runs again when opponent info arrives, applying the latest navigation
		// received.
		MatchmakingController.Instance.OnReceivedOponnentInfo -= SetOpponentNavigation;
		if(MatchmakingController.Instance.opponent != null)
		{
			MatchmakingController.Instance.opponent.currentNavigation = opponentNavigation;
		}else
		{
			MatchmakingController.Instance.OnReceivedOponnentInfo += SetOpponentNavigation;
		}
	}
	
}
