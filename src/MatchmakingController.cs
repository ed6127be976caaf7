/*
 * Runs online matchmaking for two-player matches through a Photon-backed matchmaker held by the
 * network manager, with an online platform lobby used to carry friend invites. Quick matches list
 * rooms and join one that has a single player, or create a room if none fits. Friendly matches
 * create a room with a random name and publish that name in the platform lobby's data, where the
 * invited side reads it and joins. Every matchmaking request goes through
 * ExecuteWhenMatchmakerIsReady, which restarts the matchmaker and runs one stored action once the
 * Photon client stays connected. After a connection, host or client message handlers are
 * registered. Room polling, a message-timestamp watchdog and transport messages all feed a single
 * opponent-disconnected notification per matchmaker session.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;
using UnityEngine.Networking.Types;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class MatchmakingController : MonoBehaviour
{
	#region VARIABLES

	/// <summary>
	/// Set only by the first instance to run Awake. Any later instance skips all setup and leaves
	/// this value unchanged.
	/// </summary>
	private static MatchmakingController _instance = null;

	/// <summary>
	/// Stored by LoadMatch so that OnJoinTimedOut can retry a quick match with the same value.
	/// </summary>
	private int _currentEloScore;
	private int _currentConnectedPlayers;
    /// <summary>
    /// Lobby from a join request that arrived during gameplay. CheckExternalInvite joins it once
    /// the main menu is reached.
    /// </summary>
    private ulong _currentLobbyID;
    private bool _isCheckingInternet = false;
    /// <summary>
    /// Chooses the branch in ReloadAndChangeToLanMatch: false means this side recreates a match,
    /// true means it searches for or rejoins one.
    /// </summary>
    private bool _findLanMatch = false;
    /// <summary>
    /// Selects the friendly or quick path in OnMatchesLoaded, OnJoinTimedOut and
    /// ReloadAndChangeToLanMatch, including the match-name length filter.
    /// </summary>
    private bool _isFriendlyMatch = false;
    /// <summary>
    /// Set when a lobby join request is deferred until the game returns to the main menu. Cleared
    /// by JoinOnlinePlatformLobby and Disconnect.
    /// </summary>
    private bool _waitingForNetworkingMatch = false;

    /// <summary>
    /// Set by LoadOnlineMatchScene and cleared each time the matchmaker is restarted.
    /// </summary>
    public bool isConnected = false;
    /// <summary>
    /// While true, the next platform lobby join request is consumed to cancel the pending friendly
    /// match instead of joining it.
    /// </summary>
    public bool returningToMenu = false;

    private string _friendAddress;

    /// <summary>
    /// Set on a successful create or join. ReloadAndChangeToLanMatch reads it to destroy the host's
    /// match.
    /// </summary>
    [HideInInspector]
	public MatchInfo currentMatchInfo;

	[HideInInspector]
	public NetworkingPlayer mySelf;

	[HideInInspector]
	public NetworkingPlayer opponent;
    /// <summary>
    /// One-shot handler, cleared before it runs. While joining it points at OnJoinTimedOut; after
    /// connecting as a client it raises the opponent-disconnected notification.
    /// </summary>
    private System.Action hostAbandonedMatchEvent;

    /// <summary>
    /// Its connection type is Direct after Awake and after Disconnect, and Relayed only after
    /// ReloadAndChangeToLanMatch.
    /// </summary>
    public PhotonThunderConfig _thunderConfig;

    /// <summary>
    /// Reassigned from manager.matchMaker on every matchmaker restart.
    /// </summary>
    [HideInInspector]
    public PhotonMatchmaker photonMatchmaker;

    /// <summary>
    /// Set from the component on this object in Awake. Its connection config and channels are
    /// changed there before any host or client is started from it.
    /// </summary>
    public GutsNetworkManager manager;

    /// <summary>
    /// On the host it is set once the Photon room is created. On a joiner it is filled from the
    /// platform lobby's "matchName" data.
    /// </summary>
    private string friendlyMatchName;

    /// <summary>
    /// Custom UNET message ids. Host and client register and send by these same numbers, so a
    /// change here must match every peer.
    /// </summary>
    private const short SendPlayerMsgType = 52;
    private const short InGameMessageMsgType = 54;
    private const short MatchAcceptedMsgType = 55;
    private const short MatchRejectedMsgType = 56;
    private const short StartCharSelectionMsgType = 57;
    
    /// <summary>
    /// True if this is the connection from the client to Photon game server.
    /// </summary>
    [HideInInspector]
    public bool isClient { get; set; }

    public static MatchmakingController Instance
    {
        get
        {
            return _instance;
        }
    }

    private NetworkConnection currentConnection;
    private bool matchmakerInitializing = false;
    /// <summary>
    /// Becomes true only after the Photon client has stayed connected through both checks in
    /// StartMatchMakerAsync. Reset on restart and in Disconnect.
    /// </summary>
    private bool matchmakerReady = false;
    /// <summary>
    /// Holds a single pending action. Each ExecuteWhenMatchmakerIsReady call replaces it, so only
    /// the latest request runs.
    /// </summary>
    public System.Action onMatchMakerReady;
    private int _friendlyMatchesAttempts = 0;
    /// <summary>
    /// Latch that limits opponent-disconnected notifications to one per matchmaker session. Only
    /// StartMatchMakerAsync resets it.
    /// </summary>
    private bool notifiedOpponentDisconnected = false;

    public bool DidDesync
    {
        get { return didDesync; }
    }

	#region LISTS

    /// <summary>
    /// Cleared when a connection is set up and appended to by HandleInGameMessage in arrival order.
    /// </summary>
    private List<InGameMessage> inGameMessagesList = new List<InGameMessage>();

	public List<InGameMessage> InGameMessagesList
	{
		get { return inGameMessagesList; }
	}
    /// <summary>
    /// Last connection message time seen by MonitorDisconnect. A value of -1 makes the next poll
    /// treat any real time as new and re-arm the watchdog.
    /// </summary>
    private float lastMessageTime = -1;

	#endregion  

    #region EVENTS

    public delegate void OpponentIsAliveDelegate();
    public delegate void OpponentReceivedDelegate();

    /// <summary>
    /// The confirm callback, when invoked, runs Disconnect(true).
    /// </summary>
    public delegate void OpponnentDisconnectedDelegate(OpponentDisconnectReason reason, System.Action confirmCallback);

    public event System.Action MatchSetupCompleted;
    /// <summary>
    /// Raised from OnClientStateChanged when the Photon client enters the Disconnected state.
    /// StartMatchMakerAsync clears every handler on it.
    /// </summary>
    private event System.Action clientDisconnectEvent;
    /// <summary>
    /// Raised only when the Photon disconnect cause is a server timeout.
    /// </summary>
    private event System.Action matchmakerTimeOutEvent;

    public event OpponnentDisconnectedDelegate OnOpponentDisconnected;
    public event OpponentReceivedDelegate OnReceivedOponnentInfo;
    public event OpponentIsAliveDelegate OnOpponentIsAlive;
    #endregion

    #endregion

    #region PUBLIC FUNCTIONS

    /// <summary>
    /// Channel indices follow the order in which channels are added: 0 reliable sequenced, 1 state
    /// update, 2 reliable fragmented, 3 unreliable.
    /// </summary>
    private void Awake()
	{
        if (_instance == null)
        {
            _instance = this;
            MatchmakingLogger.LogEnabled = true;
            mySelf = new NetworkingPlayer();
            opponent = new NetworkingPlayer();
            OnlinePlatform.Init();
            NetworkTransport.Init();
            manager = GetComponent<GutsNetworkManager>();
            ConnectionConfig config = manager.connectionConfig;

            manager.connectionConfig.NetworkDropThreshold = 100;
            manager.connectionConfig.OverflowDropThreshold = 100;
            manager.connectionConfig.MaxSentMessageQueueSize = 8;
            manager.connectionConfig.MaxConnectionAttempt = 30;
            manager.connectionConfig.MinUpdateTimeout = 1;

            manager.globalConfig.ThreadAwakeTimeout = 1;

            manager.channels.Clear();
            manager.channels.Add(QosType.ReliableSequenced);
            manager.channels.Add(QosType.StateUpdate);
            manager.channels.Add(QosType.ReliableFragmented);
            manager.channels.Add(QosType.Unreliable);

            // The shared config is forced to Direct here. Relayed is set only by the LAN switch in
            // ReloadAndChangeToLanMatch.
            _thunderConfig = PhotonUtils.getThunderConfig();

            _thunderConfig.connectionType = PhotonThunderConnectionType.Direct;

            // Platform events are hooked only if the platform instance already exists when Awake
            // runs.
            if (OnlinePlatform.Instance != null)
            {
                RegisterOnlinePlatformEvents();
            }

            // This subscription is never removed, so the event is never null after Awake and
            // Fire_OnOpponentDisconnected always raises it, even with no UI listener.
            OnOpponentDisconnected += HandleOnOpponentDisconnected;
        }
    }

    void Start()
    {
        // Disconnect monitoring starts again on every UFE initialization, through OnUFEInitialize.
        Singleton<FlowControl>.instance.OnUFEInitialize += OnUFEInitialize;
        StageSelectManager stageSelectManager = FindObjectOfType<StageSelectManager>();

        // Only a stage select manager that already exists when Start runs gets hooked.
        if (stageSelectManager)
        {
            stageSelectManager.OnStageSelectOnline += StageSelectManager_OnStageSelectOnline;
        }
    }

    void StageSelectManager_OnStageSelectOnline(int _value1, int _value2, bool _isPlayer1, int _preset1, int _preset2, bool _enableInterventionP1, bool _enableInterventionP2)
    {
        MatchmakingLogger.Log("Stage Selection Confirmed, game will begin loading...");
    }

	void OnUFEInitialize(UFE ufe)
	{
        MatchmakingLogger.Log("UFE INITIALIZED");
        
       
        // BeginDisconnectMonitoring stops any running monitor first, so repeated initializations
        // leave a single monitor running.
        BeginDisconnectMonitoring();
    }

    /// <summary>
    /// Runs from the manager's dropped-connection event and from the 16-second Invoke that
    /// MonitorDisconnect keeps re-arming.
    /// </summary>
    void OnConnectionDroppedEvent()
    {
        //This is used if for some reason the player just lose connection
        //Without any notification.
        MatchmakingLogger.Log("OnConnectionDroppedEvent");
        Fire_OnOpponentDisconnected(OpponentDisconnectReason.Disconnected);
    }

	void HandleOnOpponentDisconnected (OpponentDisconnectReason reason, System.Action confirm)
	{
        MatchmakingLogger.Log("Opponent disconnected! " + reason);
	}

    void RegisterOnlinePlatformEvents()
    {
        // A join request is handled in one of three ways: it cancels a pending friendly match, it
        // is deferred if the player is in gameplay, or it is joined at once.
        OnlinePlatform.Instance.GameLobbyJoinRequested += (ulong lobbyId, ulong userId) =>
        {
            MatchmakingLogger.Log("GameLobbyJoinRequested");

            if (returningToMenu)
            {
                // We are returning from creating a match, cancel it
                returningToMenu = false;
                friendlyMatchName = null;
                // Zero marks that no platform lobby is held.
                onlinePlatformLobbyId = 0;
                return;
            }

            // We need to pick up the join request after returning to the main menu
            if (Singleton<FlowControl>.instance.currentScene == Scenes.GamePlay)
            {
                _waitingForNetworkingMatch = true;
                _currentLobbyID = lobbyId;
                // CheckExternalInvite joins _currentLobbyID after the main menu loads.
                Singleton<FlowControl>.instance.GoToMainMenu();
                return;
            }

            JoinOnlinePlatformLobby(lobbyId);
        };

        OnlinePlatform.Instance.LobbyDataUpdate += OnOnlinePlatformLobbyDataUpdated;
    }

    void OnOnlinePlatformLobbyDataUpdated(ulong lobbyId)
    {
        MatchmakingLogger.Log("OnOnlinePlatformLobbyDataUpdated");
        // Updates the shared name on every lobby data change. Because this handler is added in
        // Awake, it runs before the one-shot handler that JoinOnlinePlatformLobby adds later.
        friendlyMatchName = OnlinePlatform.Instance.GetLobbyData(lobbyId, "matchName");
    }

    /// <summary>
    /// A lobby id passed at launch takes priority over a join request deferred from gameplay.
    /// </summary>
    public void CheckExternalInvite()
    {
        if (OnlinePlatform.Instance != null)
        {
            if (OnlinePlatform.Instance.ExternalLobbyInviteId != 0)
            {
                MatchmakingLogger.Log("Joining lobby from command line!");
                JoinOnlinePlatformLobby(OnlinePlatform.Instance.ExternalLobbyInviteId);
            }
            else if (_waitingForNetworkingMatch)
            {
                JoinOnlinePlatformLobby(_currentLobbyID);
            }
        }
    }

    public void QuickMatch(int eloScore = 0)
    {
        MatchmakingLogger.Init("QuickMatch");
        _isFriendlyMatch = false;
        friendlyMatchName = null;
        // Keeps matchmaking callbacks and timers running while the window is unfocused.
        Application.runInBackground = true;
        LoadMatch(eloScore);
    }

    /// <summary>
    /// The list request asks for page 0 with up to 20 results, filtered by matchName. Results go to
    /// OnMatchesLoaded.
    /// </summary>
    private void LoadMatch(int eloScore, string matchName = "")
    {
        MatchmakingLogger.Log("LoadMatch " + matchName +" | connectionType: "+ PhotonNetworkManager.currentConnectionType);
        _currentEloScore = eloScore;

        ExecuteWhenMatchmakerIsReady(() =>
        {
            manager.matchMaker.ListMatches(0, 20, matchName, false,0,0,OnMatchesLoaded);
        });
    }

    /// <summary>
    /// Timers for retries and the LAN switch are cancelled before the restart, so a pending timeout
    /// cannot start a second restart while initialization is running.
    /// </summary>
    void ExecuteWhenMatchmakerIsReady(System.Action action)
    {
        Application.runInBackground = true;
        manager.StopHost();
        onMatchMakerReady = action;

        MatchmakingLogger.Log("Initializing matchmaker...");
        CancelInvoke("OnJoinTimedOut");
        CancelInvoke("ReloadAndChangeToLanMatch");
        if (matchmakerCoroutine != null)
        {
            StopCoroutine(matchmakerCoroutine);
        }
        matchmakerCoroutine = StartCoroutine(StartMatchMakerAsync());
    }

    private Coroutine matchmakerCoroutine;

    /// <summary>
    /// After the matchmaker restarts, the coroutine polls once a second until the client is ready,
    /// then waits 1 s twice and rechecks that it is the same ready client. If the client is ready
    /// at once, the action runs about 2.1 s after start.
    /// </summary>
    IEnumerator StartMatchMakerAsync()
    {
        MatchmakingLogger.Log("Starting matchmaker, connectionType: "+_thunderConfig.connectionType);
        matchmakerReady = false;
        notifiedOpponentDisconnected = false;
        didDesync = false;
        exitingToMainMenu = false;
        isGoingToMultiplayerOnline = false;
        isConnected = false;
        // Per-session state is reset here, so latches such as notifiedOpponentDisconnected and
        // exitingToMainMenu reopen on every restart.
        matchmakerTimeOutEvent -= OnJoinTimedOut;
        clientDisconnectEvent = null;
        manager.ConnectionDroppedEvent -= OnConnectionDroppedEvent;


        manager.StopMatchMaker();
        yield return new WaitForSeconds(.1f);
        manager.StartMatchMaker();

        photonMatchmaker = manager.matchMaker as PhotonMatchmaker;
        
        while (photonMatchmaker.client == null || !photonMatchmaker.client.IsConnectedAndReady)
        {
            yield return new WaitForSeconds(1);
        }

        var sessionClient = photonMatchmaker.client;
        
        yield return new WaitForSeconds(1);

        // If the client was replaced or dropped, the coroutine ends without running the action.
        // The action stays pending until the next ExecuteWhenMatchmakerIsReady call replaces it.
        if (sessionClient == photonMatchmaker.client && sessionClient.IsConnectedAndReady)
        {
            sessionClient.OnEventAction += OnClientEventAction;
            sessionClient.OnStateChangeAction += OnClientStateChanged;
            sessionClient.OnOpResponseAction += OnOpResponseAction;
                
            photonMatchmaker.startKeepAlive();
            MatchmakingLogger.Log("MATCHMAKER INITIALIZED! " + PhotonNetworkManager.currentConnectionType);

            yield return new WaitForSeconds(1);

            if (sessionClient == photonMatchmaker.client && sessionClient.IsConnectedAndReady)
            {
                matchmakerReady = true;
                // The action is taken and cleared before it is invoked, so it can queue another
                // request without the new one being wiped.
                var callbackAction = onMatchMakerReady;
                onMatchMakerReady = null;
                if(callbackAction != null)
                {
                    callbackAction();
                }
            }
        }
    }

    void OnOpResponseAction(ExitGames.Client.Photon.OperationResponse obj)
    {
        MatchmakingLogger.Log("~~~~~~~~~~~~  OnOpResponseAction = "+ obj.ToStringFull());
    }

    void OnClientStatusChanged(ExitGames.Client.Photon.StatusCode statusCode)
    {
        MatchmakingLogger.Log("!!!!!!!!!! STATUS CODE = " + statusCode.ToString() + "!!!!!!!!!!");
    }

    void OnClientStateChanged(ExitGames.Client.Photon.LoadBalancing.ClientState state)
    {
        MatchmakingLogger.Log("===================== CLIENT ACTION: " + state.ToString() + " | Cause: " + photonMatchmaker.client.DisconnectedCause.ToString());
        // On Disconnected, clientDisconnectEvent fires first. The timeout retry fires only if the
        // cause is a server timeout.
        if (state == ExitGames.Client.Photon.LoadBalancing.ClientState.Disconnected)
        {
            if (clientDisconnectEvent != null)
            {
                clientDisconnectEvent();
            }

            if (photonMatchmaker.client.DisconnectedCause == ExitGames.Client.Photon.LoadBalancing.DisconnectCause.DisconnectByServerTimeout
                && matchmakerTimeOutEvent != null)
            {
                matchmakerTimeOutEvent();
            }
        }
    }

    void OnClientEventAction(ExitGames.Client.Photon.EventData obj)
    {
        // Events with code 155 return here, before any logging or room check.
        if (obj.Code == 155)
        {
            return;
        }

        switch (obj.Code)
        {
            // The first code-101 event runs the LAN check. The event after a LAN switch only
            // clears _lanMatch. Either way, a pending LookForMatches retry is cancelled.
            case 101:
            if (!_lanMatch)
            {
                CheckLanConnection(obj);
            }
            else
            {
                _lanMatch = false;
            }
            CancelInvoke("LookForMatches");
            break;
        }


        // On the joining side, a room with fewer than two players runs the one-shot abandon
        // handler: a retry while joining, a disconnect notice after connecting.
        if (isClient && photonMatchmaker.client.CurrentRoom != null)
        {
            MatchmakingLogger.Log("Current Room: "+ photonMatchmaker.client.CurrentRoom.ToStringFull());
            if (photonMatchmaker.client.CurrentRoom.PlayerCount < 2 && hostAbandonedMatchEvent != null)
            {
                MatchmakingLogger.Log("HOST ABANDONED MATCH!");
                 var h = hostAbandonedMatchEvent;
                hostAbandonedMatchEvent = null;
                h();
            }
        }



        foreach (var entry in obj.Parameters)
        {

            MatchmakingLogger.Log("DICTIONARY! " + entry.Key + " | " + entry.Value);
        }

        MatchmakingLogger.Log("CLIENT CHANGED! EVENT: " + obj.ToStringFull());
    }

    /// <summary>
    /// Runs only on the host. If the event carries parameter key 245, ReloadAndChangeToLanMatch is
    /// scheduled 6 seconds later.
    /// </summary>
    void CheckLanConnection(ExitGames.Client.Photon.EventData obj)
    {
        if (isClient)
        {
            return;
        }

        foreach (var entry in obj.Parameters)
        {
            if (entry.Key == 245)
            {
                //Found match. Stop looking lan match and reconnect as a normal online match 
                _findLanMatch = false;
                MatchmakingLogger.Log("Lan match!");
                Invoke("ReloadAndChangeToLanMatch", 6);
                break;
            }
        }
    }

    /// <summary>
    /// Set by the LAN switch. It stops OnMatchCreated from scheduling LookForMatches for the
    /// recreated match, and is cleared by the next code-101 event or by Disconnect.
    /// </summary>
    bool _lanMatch = false;

    /// <summary>
    /// The host destroys its current match, then both sides stop hosting and switch to Relayed.
    /// After that, the match is either recreated or searched for again through a fresh matchmaker
    /// start.
    /// </summary>
    void ReloadAndChangeToLanMatch()
    {
        MatchmakingLogger.Log("ReloadAndChangeToLanMatch");
        _lanMatch = true;
        if (!isClient && currentMatchInfo != null)
        {
            MatchmakingLogger.Log("Trying to destroy match");
            //Destroy lan match
            //We must use custom matchmaker's DestroyMatch 
            //instead of NetworkManager's method
            try
            {
                // Any exception from the destroy request is swallowed, so the switch to Relayed
                // still goes ahead.
                photonMatchmaker.DestroyMatch(currentMatchInfo.networkId, currentMatchInfo.domain, OnMatchDestroyRequestComplete);
            }
            catch (System.Exception)
            {
                
            }
        }

        manager.StopHost();
        _thunderConfig.connectionType = PhotonThunderConnectionType.Relayed;

        if (!isClient)
        {
            MatchmakingLogger.Log("Changing connection type to RELAY");
            _thunderConfig.connectionType = PhotonThunderConnectionType.Relayed;
            CancelInvoke("LookForMatches");
        }

        if (!_findLanMatch)
        {
            MatchmakingLogger.Log("NOT _findLanMatch");
            // The matchmaker is restarted before recreating, so the new match is created on a
            // relayed session.
            ExecuteWhenMatchmakerIsReady(() =>
            {
                if (_isFriendlyMatch)
                {
                    CreateFriendlyMatch(friendlyMatchName);
                }
                else
                {
                    CreateMatch();
                }

            });
        }
        else
        {
            //Match creation will be handled by the client
            MatchmakingLogger.Log("_findLanMatch");
            // A known friendly name is rejoined by name. Otherwise a quick search with score 0
            // starts.
            if (friendlyMatchName != null)
            {
                JoinFriendlyMatch(friendlyMatchName);
            }
            else
            {
                _isFriendlyMatch = false;
                LoadMatch(0);
            }
        }
    }

    void OnMatchDestroyRequestComplete(bool success, string extendedInfo)
    {
        MatchmakingLogger.Log("OnMatchDestroyRequestComplete "+ success);
    }

    void CreateMatch(string matchName = "", uint matchSize = 2)
    {
        isClient = false;
        MatchmakingLogger.Log("CreateMatch " + matchName +" | connectionType: "+ PhotonNetworkManager.currentConnectionType);

        // Requests an advertised match of matchSize players with empty password and addresses.
        // OnMatchCreated handles the reply.
        manager.matchMaker.CreateMatch(matchName, matchSize, true, "", "", "", 0, 0, OnMatchCreated);
    }

    public void CreateFriendlyMatch(string matchName = "", uint matchSize = 2)
    {
        MatchmakingLogger.Init("FriendlyMatch");
        isClient = false;
        // An empty or null name gets a random 6-character name, which stays under the 10-character
        // limit that OnMatchesLoaded requires for friendly matches.
        if (matchName == null || matchName.Length == 0)
        {
            matchName = LoadRandomRoomName(6);
        }
        // Cleared so that joinResults cannot publish until the new room has actually been created.
        friendlyMatchName = null;

        if (OnlinePlatform.Instance != null)
        {
            if (onlinePlatformLobbyId != 0)
            {
                MatchmakingLogger.Log("Leave platform lobby");
                OnlinePlatform.Instance.LeaveLobby(onlinePlatformLobbyId);
            }
            onlinePlatformLobbyId = 0;
        }

        // Both the Photon room and the platform lobby finish asynchronously, in either order. Each
        // completion calls this, and only the second call, when both the lobby id and the name are
        // set, publishes the name.
        System.Action joinResults = () =>
        {
            if (onlinePlatformLobbyId != 0 && friendlyMatchName != null)
            {
                MatchmakingLogger.Log("Platform lobby and match ready!");
                OnlinePlatform.Instance.SetLobbyData(onlinePlatformLobbyId, "matchName", friendlyMatchName);
            }
        };

        ExecuteWhenMatchmakerIsReady(() =>
        {
            MatchmakingLogger.Log("Creating friendly match "+ matchName);
            photonMatchmaker.CreateMatch(matchName, matchSize, true, "", "", "", 0, 0,
                (bool success, string extendedINfo, MatchInfo matchInfo) =>
                {
                    if(success)
                    {
                        _isFriendlyMatch = true;
                        friendlyMatchName = matchName;
                        joinResults();
                    }
                    OnMatchCreated(success,extendedINfo,matchInfo);

                });
        });


        if (OnlinePlatform.Instance != null)
        {
            MatchmakingLogger.Log("Creating platform lobby...");
            // A private lobby for two is created, and on success the platform's invite UI opens
            // for it.
            OnlinePlatform.Instance.CreateLobby(LobbyType.Private, 2, (success, lobbyId) =>
            {
                if (success)
                {
                    MatchmakingLogger.Log("Platform lobby created!");
                    onlinePlatformLobbyId = lobbyId;
                    joinResults();
                    OnlinePlatform.Instance.ShowLobbyInviteUI(lobbyId);
                }
                else
                {
                    MatchmakingLogger.Log("Platform lobby creation failed!");
                }
            });
            
        }
    }

    public void JoinOnlinePlatformLobby(ulong lobbyId)
    {
        MatchmakingLogger.Init("FriendInviteMatch");

        _waitingForNetworkingMatch = false;

        Application.runInBackground = true;
        // Any running match or host is torn down before the invite flow starts. This also clears
        // flags such as _isFriendlyMatch.
        Disconnect(false);
        friendlyMatchName = null;
        IntroManager introManager = FindObjectOfType<IntroManager>();
        if (introManager)
        {
            introManager.ChangeToMenu();
        }

        MainMenuManager menuManager = FindObjectOfType<MainMenuManager>();
        if (menuManager)
        {
            menuManager.StartOnlineSubMenu();
        }
        else
        {
            MatchmakingLogger.LogError("MainMenuManager not found!");
        }
        OnlineMenuManager onlineManager = FindObjectOfType<OnlineMenuManager>();
        if (onlineManager)
        {
            onlineManager.StartFriendMatch(true);
        }
        else
        {
            MatchmakingLogger.LogError("OnlineMenuManager not found!");
        }
        // If the name is not yet in the lobby data, a handler waits for the next data update and
        // removes itself. The earlier-registered handler has already copied "matchName" by the
        // time it runs.
        OnlinePlatform.Instance.JoinLobby(lobbyId, (success, joinedLobbyId) =>
        {
            if (success && joinedLobbyId == lobbyId)
            {
                MatchmakingLogger.Log("Joined platform lobby");
                onlinePlatformLobbyId = lobbyId;

                if (friendlyMatchName != null)
                {
                    JoinFriendlyMatch(friendlyMatchName);
                }
                else
                {
                    OnlinePlatform.LobbyDataUpdate lobbyDataUpdate = null;
                    lobbyDataUpdate = (ulong updatedLobbyId) =>
                    {
                        OnlinePlatform.Instance.LobbyDataUpdate -= lobbyDataUpdate;
                        JoinFriendlyMatch(friendlyMatchName);
                    };
                    OnlinePlatform.Instance.LobbyDataUpdate += lobbyDataUpdate;
                }
            }
        });
    }

    /// <summary>
    /// Lists rooms filtered by the friendly name on a freshly restarted matchmaker, marking this
    /// side as the joining client.
    /// </summary>
    public void JoinFriendlyMatch(string matchName)
    {
        MatchmakingLogger.Log("JoinFriendlyMatch "+ matchName);
        isClient = true;
        _isFriendlyMatch = true;

        ExecuteWhenMatchmakerIsReady(() =>
        {
            manager.matchMaker.ListMatches(0, 20, matchName, false,0,0, OnMatchesLoaded);
        });

    }

    /// <summary>
    /// Called by a 10–14 s Invoke, by a server-timeout disconnect, by the host-abandon handler, or
    /// 5 s after a disconnect during a join. It unsubscribes itself first so one timeout cannot
    /// stack retries.
    /// </summary>
    private void OnJoinTimedOut()
    {
        MatchmakingLogger.Log("Join match failed, retrying...");
        matchmakerTimeOutEvent -= OnJoinTimedOut;

        if (_isFriendlyMatch)
        {
            JoinFriendlyMatch(friendlyMatchName);
        }
        else
        {
            LoadMatch(_currentEloScore);
        }
    }

    /// <summary>
    /// Picks the first room with one player whose name length fits the mode: under 10 characters
    /// for friendly rooms, over 10 for quick ones. For example, a friendly room named with 6
    /// characters qualifies.
    /// </summary>
    void OnMatchesLoaded(bool success, string extendedINfo, List<MatchInfoSnapshot> matches)
    {
        manager.matches = matches;
        MatchmakingLogger.Log("Current available matches: " + matches.Count);
        MatchInfoSnapshot lanMatch = null;
        foreach (var match in manager.matches)
        {
            MatchmakingLogger.Log("Match name: " + match.name + " | Current elo score: " + match.averageEloScore + " | Players count: " + match.currentSize);

            if (match.currentSize == 1)
            {
                if (_isFriendlyMatch && match.name.Length < 10)
                {
                    lanMatch = match;
                    break;
                }
                else if (!_isFriendlyMatch && match.name.Length > 10)
                {
                    lanMatch = match;
                    break;
                }
            }
        }

        // A join arms both the abandon and timeout retries. Random.Range with ints excludes the
        // maximum, so the fallback timeout fires after 10 to 14 seconds.
        if (success && lanMatch != null)
        {
            hostAbandonedMatchEvent = OnJoinTimedOut;
            matchmakerTimeOutEvent += OnJoinTimedOut;
            isClient = true;
            manager.matchMaker.JoinMatch(lanMatch.networkId, "", "", "", 0, 0, OnMatchJoined);
            Invoke("OnJoinTimedOut", UnityEngine.Random.Range(10, 15));
        }
        else if (!_isFriendlyMatch)
        {
            MatchmakingLogger.Log("No matches found, creating...");
            CreateMatch();
        }
        else if(_friendlyMatchesAttempts < 5)
        {
            JoinFriendlyMatch(friendlyMatchName);
        }
        else
        {
            MatchmakingLogger.Log("Friendly match not found. Max attempts reached!");
        }
    }

    void OnMatchJoined(bool success, string extendedInfo, MatchInfo info)
    {
        // On failure only a log is written, and the OnJoinTimedOut Invoke scheduled in
        // OnMatchesLoaded still retries.
        if (success)
        {
            isClient = true;
            MatchmakingLogger.Log("Joined in match: MatchID = " + info.networkId + " | extendedInfo: " + extendedInfo);
            
            CancelInvoke("OnJoinTimedOut");
            // Until OnConnectedAsClient removes it, a Photon disconnect schedules a retry instead
            // of an opponent-disconnected notice.
            clientDisconnectEvent += OnClientDisconnectedDuringJoin;
            currentMatchInfo = info;

            if(OnlinePlatform.Instance != null && onlinePlatformLobbyId != 0)
            {
                MatchmakingLogger.Log("Leave platform lobby");
                OnlinePlatform.Instance.LeaveLobby(onlinePlatformLobbyId);
                onlinePlatformLobbyId = 0;
            }

            manager.OnMatchJoined(success, extendedInfo, info);

            Utility.SetAccessTokenForNetwork(info.networkId, info.accessToken);

            NetworkClient client = manager.client;
            // The Connect handler is registered on manager.client after manager.OnMatchJoined has
            // processed the join. It leads to OnConnectedAsClient.
            client.RegisterHandler(MsgType.Connect, OnConnectedAsClient);
            MatchmakingLogger.Log("MatchInfo. IP Address: "+info.address+ " | Port: "+info.port+ " | UseRelay: "+info.usingRelay);
        }
        else
        {
            MatchmakingLogger.Log("Couldn't join. Reason: "+extendedInfo);
        }
    }

    void OnMatchCreated(bool success, string extendedINfo, MatchInfo matchInfo)
    {

        // On success the host registers its server handlers. Only quick, non-LAN matches schedule
        // a LookForMatches fallback after a random 10–40 s.
        if (success)
        {
            MatchmakingLogger.Log("Match successful created! | MatchID = " + matchInfo.networkId +
                             " | Name = " + friendlyMatchName +
                             " | IP: = " + matchInfo.address + " | Port: = " + matchInfo.port +
                             " | UseRelay: = " + matchInfo.usingRelay);

            manager.OnMatchCreate(success, extendedINfo, matchInfo);
            currentMatchInfo = matchInfo;

            Utility.SetAccessTokenForNetwork(matchInfo.networkId, matchInfo.accessToken);

            AddServerHandlers();

            if (!_isFriendlyMatch && !_lanMatch)
            {
                Random.InitState(System.Environment.TickCount);
                Invoke("LookForMatches", Random.Range(10f,40f));
            }
        }
        else
        {
            MatchmakingLogger.Log("Match couldn't be created " + extendedINfo);
        }
    }

    //  This is basic a fail safe in case we do not find in LAN match
    void LookForMatches()
    {
        MatchmakingLogger.Log("Retrying looking for match...");
        // Disconnect(false) tears down the host and cancels every pending Invoke, and clears
        // _isFriendlyMatch. A quick search with score 0 then starts again.
        Disconnect(false);
        LoadMatch(0);
    }

	/// <summary>
	/// Use this function to get the network manager (host.)
	/// </summary>
	/// <returns>The network manager.</returns>
	public GutsNetworkManager GetNetworkManager()
	{
		return manager;
	}

    public void CheckClient()
    { 
        var con = photonMatchmaker.client.IsConnectedAndReady;
        MatchmakingLogger.Log(photonMatchmaker.client.IsConnectedAndReady);
    }


    public NetworkConnection GetConnection()
	{
		return currentConnection;
	}

	/// <summary>
	/// Server-side handlers for connection lifecycle, match acceptance and player relay. The
	/// in-game message handler is added later by SetupInGameMessageHandler.
	/// </summary>
	private void AddServerHandlers()
	{
		NetworkServer.RegisterHandler(MsgType.Connect, OnClientConnected);
        NetworkServer.RegisterHandler(MsgType.AddPlayer, OnPlayerAdded);
        NetworkServer.RegisterHandler(MsgType.Disconnect, OnDisconnected);
		NetworkServer.RegisterHandler(MsgType.Error, OnError);
		NetworkServer.RegisterHandler(MsgType.Ready, OnReady);

		NetworkServer.RegisterHandler(MatchAcceptedMsgType, OnMatchAccepted);
		NetworkServer.RegisterHandler(MatchRejectedMsgType, OnMatchRejected);
		
		NetworkServer.RegisterHandler(SendPlayerMsgType, OnPlayerReceived);
		
        MatchmakingLogger.Log("Server Handlers registered!");
    }

	void OnPlayerReceived(NetworkMessage msg)
	{
		try
		{
			// Relays the received player info to every connection, the sender included. A read or
			// send failure is only logged.
			NetworkServer.SendToAll(msg.msgType, msg.ReadMessage<PlayerInfoMessage>());
		}
		catch (System.Exception)
		{
			MatchmakingLogger.Log("Player couldn't be sent...");
		}
	}

	private void UnRegisterHandlers()
	{
		MatchmakingLogger.Log("UnregisterHandlers");
        NetworkServer.ClearHandlers();
	}

    /// <summary>
    /// Host side, when a client connects: it cancels the LAN switch and fallback timers, arms the
    /// disconnect handlers, leaves the platform lobby, and then notifies the UI and
    /// MatchSetupCompleted.
    /// </summary>
    private void OnClientConnected(NetworkMessage netMsg)
    {       
        MatchmakingLogger.Log("Player connected to server!");

        CancelInvoke("ReloadAndChangeToLanMatch");
        CancelInvoke("LookForMatches");
     
        // The host uses 1 here and a connected client uses 10, set in OnConnectedAsClient.
        NetworkingClientMessageController.Instance.id = 1;
		NetworkTransport.Init();
        NetworkingClientMessageController.Instance.RegisterClientHandlers();
        clientDisconnectEvent += OnClientDisconnected;
		manager.ConnectionDroppedEvent += OnConnectionDroppedEvent;

        if (onlinePlatformLobbyId != 0)
        {
            MatchmakingLogger.Log("Leave platform lobby");
            OnlinePlatform.Instance.LeaveLobby(onlinePlatformLobbyId);
            onlinePlatformLobbyId = 0;
        }

        OnlineMenuManager mm = FindObjectOfType<OnlineMenuManager>();
        if (mm)
        {
            mm.FoundGame();
        }


        if (MatchSetupCompleted != null)
        {
            MatchSetupCompleted();
        }

        SetupInGameMessageHandler();
    }


	/// <summary>
	/// Registers the handler on the client or the server to match this side's role, after clearing
	/// messages left from an earlier match.
	/// </summary>
	void SetupInGameMessageHandler()
	{
		InGameMessagesList.Clear();
        if (isClient)
		{
			NetworkClient client = GetNetworkManager().client;
			client.RegisterHandler(InGameMessageMsgType, HandleInGameMessage);
		}
		else
		{
			NetworkServer.RegisterHandler(InGameMessageMsgType, HandleInGameMessage);
		}
	}

	void HandleInGameMessage(NetworkMessage netMsg)
    {
		InGameMessage message = netMsg.ReadMessage<InGameMessage>();
        InGameMessagesList.Add(message);        
    }

	public void OnConnectedAsClient(NetworkMessage netMsg)
	{
		MatchmakingLogger.Log("Player connected as client!");
        CancelInvoke("LookForMatches");
        CancelInvoke("ReloadAndChangeToLanMatch");
        // From here on, an abandoned room means the opponent is gone rather than that the join
        // should be retried.
        hostAbandonedMatchEvent = () =>
            {
                Fire_OnOpponentDisconnected(OpponentDisconnectReason.Disconnected);
            };
        
        // The join-phase retry handler is swapped for OnClientDisconnected, so a later Photon
        // disconnect reports the opponent lost and tears down.
        clientDisconnectEvent -= OnClientDisconnectedDuringJoin;
		NetworkingClientMessageController.Instance.id = 10;
		NetworkTransport.Init();

		NetworkingClientMessageController.Instance.RegisterClientHandlers();

        if (manager.client != null)
        {
            // Transport disconnects and errors on the client both go to OnDisconnected.
            manager.client.RegisterHandler(MsgType.Disconnect, OnDisconnected);
            manager.client.RegisterHandler(MsgType.Error, OnDisconnected);
        }

        clientDisconnectEvent += OnClientDisconnected;
		manager.ConnectionDroppedEvent += OnConnectionDroppedEvent;


        OnlineMenuManager mm = FindObjectOfType<OnlineMenuManager>();
        if (mm)
        {
            mm.FoundGame();
        }
            
        if (MatchSetupCompleted != null)
        {
            MatchSetupCompleted();
        }

        SetupInGameMessageHandler();
	}

    void OnClientDisconnected()
    {
        MatchmakingLogger.Log("OnClientDisconnected");
        Fire_OnOpponentDisconnected(OpponentDisconnectReason.Disconnected);
        Disconnect(false);
    }

    void OnClientDisconnectedDuringJoin()
    {
        MatchmakingLogger.Log("OnClientDisconnectedDuringJoin");
        // Waits 5 seconds and then retries the join through OnJoinTimedOut.
        Invoke("OnJoinTimedOut", 5);
    }

	public void GoToMultiplayerOnline()
	{
        // One-shot per matchmaker session. In the main menu it sends a match acceptance; elsewhere
        // it switches FlowControl to multiplayer mode.
        if (!isGoingToMultiplayerOnline)
        {
            isGoingToMultiplayerOnline = true;
            if (Singleton<FlowControl>.instance.currentScene == Scenes.MainMenu)
            {
                MatchmakingLogger.Log("MatchMakingController.GoToMultiplayerOnline MainMenu");
                NetworkingClientMessageController.Instance.SendMatchAccepted();
            }
            else
            {
                MatchmakingLogger.Log("MatchMakingController.GoToMultiplayerOnline OTHER!");
                Singleton<FlowControl>.instance.GoToMultiplayerMode();
            }
        }
	}

    /// <summary>
    ///  Start monitoring if a disconnection occurs.
    /// </summary>
    public void BeginDisconnectMonitoring()
    {
        MatchmakingLogger.Log("BeginDisconnectMonitoring");
        // Any previous monitor is stopped first, so at most one MonitorDisconnect coroutine runs.
        EndDisconnectMonitoring();
        disconnectMonitor = StartCoroutine(MonitorDisconnect());
    }

    /// <summary>
    /// End monitoring if a disconnection occurs.
    /// </summary>
    public void EndDisconnectMonitoring()
    {
        if (disconnectMonitor != null)
        {
            MatchmakingLogger.Log("EndDisconnectMonitoring");
            // Also cancels the pending dropped-connection timer armed by MonitorDisconnect.
            CancelInvoke("OnConnectionDroppedEvent");
            StopCoroutine(disconnectMonitor);
            disconnectMonitor = null;
        }
    }

    private Coroutine disconnectMonitor;
    /// <summary>
    /// This method will monitor the CurrentRoom of the current client
    /// and verifies if someone just left the room.
    /// </summary>
    /// <returns></returns>
    IEnumerator MonitorDisconnect()
    {
        lastMessageTime = -1;
        while (true)
        {
            // Polls every 4 seconds. A missing room, a lone player or a client that is not ready
            // reports a timeout, and the latch in Fire_OnOpponentDisconnected limits that to one
            // notice per session.
            yield return new WaitForSeconds(4);
            if(photonMatchmaker != null && photonMatchmaker.client != null)
            {
                var room = photonMatchmaker.client.CurrentRoom;
                if (room == null || room.PlayerCount == 1 || !photonMatchmaker.client.IsConnectedAndReady)
                {
                    //No one is in this room anymore... 
                    //Let's notify this disconnection
                    Fire_OnOpponentDisconnected(OpponentDisconnectReason.Timedout);
                    EndDisconnectMonitoring();
                }
            }

            
            var clients = NetworkClient.allClients;
            for (int i = 0; i < clients.Count; i++)
            {
                // Each time a client's last message time changes, the 16-second
                // OnConnectionDroppedEvent timer restarts. If messages stop, the timer is not
                // re-armed and fires within 16 seconds of the last restart.
                if(clients[i].connection.lastMessageTime != lastMessageTime)
                {
                    CancelInvoke("OnConnectionDroppedEvent");
                    Invoke("OnConnectionDroppedEvent", 16);
                    lastMessageTime = clients[i].connection.lastMessageTime;
                }
            }
        }
    }

    public void OpponentIsAlive()
    {
        // An alive signal cancels the pending drop timer. Resetting to -1 makes the next poll
        // re-arm it.
        CancelInvoke("OnConnectionDroppedEvent");
        lastMessageTime = -1;

        if (OnOpponentIsAlive != null)
        {
            OnOpponentIsAlive();
        }
    }

	public void RejectMatch()
	{
		MatchmakingLogger.Log("Reject match!");
		
        // The rejection is sent only when a client exists. The local teardown runs either way.
        if (manager.client != null)
        {
            NetworkingClientMessageController.Instance.SendCustomNetworkMessage(MatchRejectedMsgType, new EmptyMessage());
        }

        Disconnect(false);
	}

    /// <summary>
    /// Latch that stops repeated main-menu transitions. It reopens only on the next matchmaker
    /// start.
    /// </summary>
    private bool exitingToMainMenu;
    private bool isGoingToMultiplayerOnline;
    private bool didDesync;
    private ulong onlinePlatformLobbyId;

	/// <summary>
	/// Disconnects from server and ends the current game.
	/// </summary>
	public void Disconnect(bool goToMainMenu = true)
	{
        
        MatchmakingLogger.Log("Disconnect "+ goToMainMenu);

        // Clears matchmaking state before teardown. notifiedOpponentDisconnected is left set until
        // the next matchmaker start.
        matchmakerTimeOutEvent -= OnJoinTimedOut;
        hostAbandonedMatchEvent = null;
        _findLanMatch = false;
        _lanMatch = false;
        _waitingForNetworkingMatch = false;
        _isFriendlyMatch = false;
        matchmakerReady = false;
        EndDisconnectMonitoring();
        // Cancels every Invoke on this behaviour and stops all its coroutines, including
        // matchmaker startup and the disconnect monitor.
        CancelInvoke();
        StopAllCoroutines();

		if (manager.client != null)
		{
			manager.client.Disconnect();
		}

        // Puts the shared config back to Direct so the next session starts without relay.
        _thunderConfig.connectionType = PhotonThunderConnectionType.Direct;
		
		manager.StopHost();
		opponent = null;
        
		UFE ufe = FindObjectOfType<UFE>();
		if (ufe)
		{
			ufe.EndGame();
		}

        if (goToMainMenu && !exitingToMainMenu)
        {
            exitingToMainMenu = true;

            if (Singleton<FlowControl>.instance.currentScene == Scenes.MainMenu)
            {
                    Singleton<FlowControl>.instance.GoToMainMenu();
            }
            else
            {
                Singleton<FlowControl>.instance.GoToMainMenu();
            }
        }
	}

    /// <summary>
    /// This methods is called on both host and client to load the UFE scene for networking
    /// </summary>
    public void LoadOnlineMatchScene()
	{
		// Marks the session connected and registers the client message handlers. mySelf is
		// replaced by the platform player when one is available.
		isConnected = true;
		print("LoadOnlineMatchScene ");


		NetworkingClientMessageController.Instance.RegisterClientHandlers();

        if (PlayFabCommunicationController.Instance != null && PlayFabCommunicationController.Instance.player != null)
        {
            mySelf = PlayFabCommunicationController.Instance.player;
            MatchmakingLogger.Log("Set mySelf: "+ mySelf.nickName);
        }

		gameObject.AddComponent<ServerCharSelectHandler>();

        OnlineMenuManager mm = FindObjectOfType<OnlineMenuManager>();
        if (mm)
        {
            mm.GoToCharSelect();
            // The character-selection screen opens and this side's player info is sent only when
            // an online menu manager exists.
            NetworkingClientMessageController.Instance.CreateAndSendNetworkingPlayer();
        }
	}

    void OnReady(NetworkMessage netMsg)
    {
        ClientScene.Ready(netMsg.conn);
        MatchmakingLogger.Log("Player Ready!");
    }

    void OnPlayerAdded(NetworkMessage netMsg)
    {
        MatchmakingLogger.Log("Player Added!");
        // Reads and logs the add-player message; no player object is spawned here.
        var msg = netMsg.ReadMessage<UnityEngine.Networking.NetworkSystem.AddPlayerMessage>();
        MatchmakingLogger.Log(msg.msgSize);
    }

	void OnDisconnected(NetworkMessage netMsg)
	{
        MatchmakingLogger.Log("Client disconnected from host");
        // The notice is raised before Disconnect(false) tears the connection down, so the
        // disconnect reason is mapped from the live connection.
        Fire_OnOpponentDisconnected(netMsg);
        PlayFabCommunicationController.Instance.CancelPing();
        Disconnect(false);
	}

    private void Fire_OnOpponentDisconnected(NetworkMessage netMsg)
    {
        // A null message counts as Disconnected. Otherwise the last connection error is mapped: Ok
        // keeps Disconnected, Timeout becomes Timedout, and any other error becomes UnknownError.
        var reason = OpponentDisconnectReason.Disconnected;
        if (netMsg != null)
        {
            switch (netMsg.conn.lastError)
            {
                    // Internal message ignored.
                case NetworkError.Ok:
                    break;
                    // Timeout 
                case NetworkError.Timeout:
                    reason = OpponentDisconnectReason.Timedout;
                    break;
                    // Generic errors
                default:
                    reason = OpponentDisconnectReason.UnknownError;
                    break;
            }
        }
        Fire_OnOpponentDisconnected(reason);
    }

    private void Fire_OnOpponentDisconnected(OpponentDisconnectReason disconnectReason)
    {
        // Only the first call in a matchmaker session reaches listeners. Their confirm callback
        // ends with Disconnect(true) and a return to the main menu.
        if (!notifiedOpponentDisconnected)
        {
            notifiedOpponentDisconnected = true;
            if (OnOpponentDisconnected != null)
            {
                OnOpponentDisconnected(disconnectReason, () =>
                    {
                        Disconnect(true);
                    });
            }
        }
    }

    public void Fire_OnReceivedOpponentInfo()
    {
        if (OnReceivedOponnentInfo != null)
        {
            OnReceivedOponnentInfo();
        }
    }

    public void NotifyMatchDesync()
    {
        // didDesync is set before the notice so listeners can read DidDesync. If a disconnect was
        // already reported, the flag is still set but no Desync notice goes out.
        didDesync = true;
        Fire_OnOpponentDisconnected(OpponentDisconnectReason.Desync);
    }

    private void OnError(NetworkMessage netMsg)
	{
		MatchmakingLogger.Log("Received server error! "+ netMsg);
	}

	private void OnCommandReceived(NetworkMessage netMsg)
	{
		MatchmakingLogger.Log("Command received! ");
	}

	private void OnMatchRejected(NetworkMessage netMsg)
	{
    }

    private List<int> connectionIDs = new List<int>();
    //  Auto accept
    private void OnMatchAccepted(NetworkMessage netMsg)
    {
        //Ignore if the connection was already accepted
        if (connectionIDs.Contains(netMsg.conn.connectionId))
        {
            return;
        }
        // The accepting connection is answered with StartCharSelectionMsgType, which starts
        // character selection on that client.
        MatchmakingLogger.Log("Match accepted! " + netMsg.conn.connectionId);
        connectionIDs.Add(netMsg.conn.connectionId);
        
        //The server will go to character selection.
        netMsg.conn.Send(StartCharSelectionMsgType, new StartCharSelectionMessage());
        connectionIDs.Clear();
    }

	string LoadRandomRoomName(int length)
    {
        // 62 possible characters, drawn with Random.Range(int,int), which excludes the maximum, so
        // every index from 0 to 61 can come up. A length of 6 gives 62^6, about 56.8 billion
        // names.
        string characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz" +
        "0123456789";

        string outputString = string.Empty;

        for (int i = 0; i < length; i++)
        {
            outputString += characters[Random.Range(0, characters.Length)];
        }

        return outputString;
    }

    void OnApplicationQuit()
    {
        // Stops the matchmaking logger when the application quits.
        MatchmakingLogger.Stop();
    }

    #endregion
}
