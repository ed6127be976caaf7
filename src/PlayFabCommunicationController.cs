/*
 * Wraps the PlayFab client API for the local player: it logs in by custom ID, creating the account
 * if needed, seeds or reads the victory, defeat and quit counters kept in user data, and pushes
 * score changes. It also reports match start and end to cloud script functions, pings the server
 * repeatedly while a match runs, and writes a match-evaluation event. All calls are asynchronous,
 * and their success callbacks write into the shared player object. LoginUser must run first,
 * because it creates player and the calls that follow read or change it. MatchStarted starts the
 * repeating ping and EndMatch or CancelPing stops it.
 */
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Networking.Match;
using PlayFab;
using PlayFab.ClientModels;

public class PlayFabCommunicationController : MonoBehaviour {

    /// <summary>
    /// Set in Awake only while still null, so the first instance to wake wins; later instances stay
    /// alive but are never returned here.
    /// </summary>
    private static PlayFabCommunicationController _instance = null;
    public static PlayFabCommunicationController Instance { get { return _instance; } }

    [HideInInspector]
    public NetworkingPlayer player;

    /// <summary>
    /// Captured by CreateUser and read later by AddUNameAndPassword.
    /// </summary>
    private string email;
    private string password;

    /// <summary>
    /// Repeat interval in seconds that PingServer passes to InvokeRepeating for the Ping calls.
    /// </summary>
    public float pingTimeout;

    // Use this for initialization
    void Awake() {
        if (_instance == null) {
            _instance = this;
        }
    }
    void Start()
    {
    }

    /// <summary>
    /// The 64-bit Steam ID becomes its decimal string and serves as the PlayFab custom ID; with an
    /// empty email, CreateUser derives one from the nickname.
    /// </summary>
    public void LoginBySteam(ulong id, string pNickName, bool debug = false)
    {
        LoginUser(id.ToString(), pNickName, string.Empty, string.Empty, debug);
    }

    /// <summary>
    /// CreateAccount is true, so an unknown custom ID gets a new account, which OnLoginSuccess
    /// detects through NewlyCreated. The email and password parameters hide the fields of the same
    /// name; only CreateUser copies them into the fields.
    /// </summary>
    public void LoginUser(string uniqueID, string pNickName = "", string email = "", string password = "", bool debug = false) {
        LoginWithCustomIDRequest request = new LoginWithCustomIDRequest();
        request.CreateAccount = true;

        // Runs locally and synchronously, with no network call. Its debug randomisation changes
        // only its own copies and the stored preference, so player and request.CustomId below
        // still use the uniqueID passed in.
        CreateUser(uniqueID, pNickName, email, password, debug);

        // Created before the request is sent, so the callbacks always have an object to fill.
        player = new NetworkingPlayer() { nickName = pNickName, id = uniqueID };

        // Asks for user data and statistics in the login response, so OnLoginSuccess can read the
        // counters without a second request.
        request.InfoRequestParameters = new GetPlayerCombinedInfoRequestParams() {
            GetUserData = true,
            GetPlayerStatistics = true,
        };

        request.CustomId = uniqueID;

        PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess, OnFailure);

    }

    private void CreateUser(string playerID, string pNickName, string email, string password, bool debug) {
        // Randomize info
        // duplicate the opponent ids so debug mode will show different ids from challenger
        if(debug)
        {
            // Tick count plus four random letters or digits, for example "638..." followed by
            // "aZ3k", so repeated debug logins differ.
            string uniqueID = DateTime.Now.Ticks.ToString() + LoadRandomUserName(4);
            playerID = uniqueID;
            // Keeps the first ten digits of the current tick count, which has more than ten
            // digits.
            pNickName = "Guest" + (DateTime.Now.Ticks.ToString()).Substring(0, 10);
        }
        // An email of "" is replaced by one built from the nickname; a null email would throw
        // here.
        if(email.Length == 0)
        {
            email = pNickName + "@players.example";
        }
        PlayerPrefs.SetString("playfab_player_id", playerID);
        this.password = password;
        this.email = email;
        Debug.Log("creating the user " + playerID + " - " + pNickName);
    }

    private void OnLoginSuccess(LoginResult result) {
        Debug.Log("Login successfully!");
        // A new account gets zeroed counters. Only a returning account loads its stored counters
        // and its leaderboard entry.
        if (result.NewlyCreated) {
            SetDefaultScores();
        }
        else
        {
            // User Data
            Dictionary<string, UserDataRecord> data = result.InfoResultPayload.UserData;
            // The counters are read only when all three keys exist; otherwise player keeps its
            // defaults. int.Parse throws on any non-numeric value.
            if (data.ContainsKey("victories") && data.ContainsKey("defeats") && data.ContainsKey("quits"))
            {
                 player.victories = int.Parse(data["victories"].Value);
                 player.defeats = int.Parse(data["defeats"].Value);
                 player.quits = int.Parse(data["quits"].Value);
            }

            // Guts Ranking
            GetLeaderboard();
            
        }
    }

    private void OnFailure(PlayFabError error) {
        Debug.LogWarning("Something went wrong with your first API call.  :(");
        Debug.LogError("Here's some debug information:");
        Debug.LogError(error.GenerateErrorReport());
    }

    private void AddUNameAndPassword() {

        AddUsernamePasswordRequest request = new AddUsernamePasswordRequest();
        request.Username = player.nickName;
        // With no stored password, a random six-character one is sent instead.
        request.Password = password.Length > 0 ? password : LoadRandomUserName(6);
        request.Email = email;

        PlayFabClientAPI.AddUsernamePassword(request, OnAddUserNameAndPasswordSuccess, OnFailure);
    }

    private void OnAddUserNameAndPasswordSuccess(AddUsernamePasswordResult result) {
        Debug.Log("Nickname successfully registered!");
    }

    /// <summary>
    /// User data values are strings, hence "0". Called on first login to create the three keys.
    /// </summary>
    public void SetDefaultScores()
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        Dictionary<string, string> data = new Dictionary<string, string> {
            { "victories", "0" },
            { "defeats", "0" },
            { "quits", "0" },
        };
        request.Data = data;
        PlayFabClientAPI.UpdateUserData(request, OnUpdateScoreSuccess, OnFailure);
    }

    /// <summary>
    /// Increments the local counter first, then sends both totals. Only these two keys are in the
    /// request, so the stored quits value is not sent.
    /// </summary>
    public void SetScore(bool winner) {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        if(winner) player.victories++; else player.defeats++;
        

        Dictionary<string, string> data = new Dictionary<string, string> {
            { "victories", player.victories.ToString() },
            { "defeats", player.defeats.ToString() },
        };
        request.Data = data;
        PlayFabClientAPI.UpdateUserData(request, OnUpdateScoreSuccess, OnFailure);
    }

    private void OnUpdateScoreSuccess(UpdateUserDataResult result) {
        Debug.Log("Player successfully updated!");
    }

    public void GetUserData()  
    {

        // Keys set to null requests every user-data key for that PlayFab ID.
        GetUserDataRequest request = new GetUserDataRequest
        {
            PlayFabId = player.playFabID, 
            Keys = null
        };
           
        PlayFabClientAPI.GetUserData(request, OnGetUserDataSuccess, OnFailure);
    }

    private void OnGetUserDataSuccess(GetUserDataResult result) {
        Debug.Log("User Data received!");

        // Leaves player unchanged when there is no data or no victories key; once victories
        // exists, defeats is assumed present.
        if (result.Data == null || !result.Data.ContainsKey("victories")) return;
        player.victories = int.Parse(result.Data["victories"].Value);
        player.defeats = int.Parse(result.Data["defeats"].Value);

        Debug.Log("User Data updated!");
    }

    public void GetLeaderboard()
    {
        // With MaxResultsCount 1, the single entry returned around the player is the player's own
        // row in the statistic.
        PlayFabClientAPI.GetLeaderboardAroundPlayer(new GetLeaderboardAroundPlayerRequest()
        {
            MaxResultsCount = 1,
            StatisticName = "Guts Ranking",
     
        }, OnPlayerLeaderboardResult, OnFailure);
    }

    void OnPlayerLeaderboardResult(GetLeaderboardAroundPlayerResult result)
    {
        // Reads entry 0 directly; an empty leaderboard list would throw here.
        player.rankingPoints = result.Leaderboard[0].StatValue;
        player.position = result.Leaderboard[0].Position;

    }

    public void MatchStarted() {
        // Sends the opponent's PlayFab ID and the match network ID to the cloud function. The ping
        // below starts at once and does not wait for this result.
        PlayFabClientAPI.ExecuteCloudScript(new ExecuteCloudScriptRequest()
        {

            FunctionName = "gameStarted", // Arbitrary function name (must exist in your uploaded cloud.js file)
            FunctionParameter = new { playFabId = MatchmakingController.Instance.opponent.playFabID, roomName = MatchmakingController.Instance.currentMatchInfo.networkId },
            GeneratePlayStreamEvent = true, // Optional - Shows this event in PlayStream
        }, OnMatchJoined, OnFailure);

        PingServer();
    }

    void OnMatchJoined(ExecuteCloudScriptResult result)
    {
        Debug.Log(result.FunctionResult);
    }

    private void PingServer() {
        // The first Ping fires immediately (delay 0), then every pingTimeout seconds. The method
        // is found by its name string, so renaming Ping breaks this and CancelPing.
        InvokeRepeating("Ping", 0,pingTimeout);
    }

    void Ping() {
        // No success callback is given, so only failures are logged.
        PlayFabClientAPI.ExecuteCloudScript(new ExecuteCloudScriptRequest()
        {
            FunctionName = "processPing" // Arbitrary function name (must exist in your uploaded cloud.js file)
        }, null, OnFailure);
    }

    public void CancelPing() {
        CancelInvoke("Ping");
    }

    public void EndMatch(bool won) {
        // The ping is stopped before the result is reported. won is sent as challengerWon, along
        // with the opponent ID and room.
        CancelPing();

        /*
         * Parametros que recebe:
         * > playFabId do oponente
         * > roomName da partida
         * > Vencedor (usuario que chama - Challenger / Opponent)
         * 
         */
        PlayFabClientAPI.ExecuteCloudScript(new ExecuteCloudScriptRequest()
        {

            FunctionName = "gameCompleted", // Arbitrary function name (must exist in your uploaded cloud.js file)
            FunctionParameter = new { playFabId = MatchmakingController.Instance.opponent.playFabID, roomName = MatchmakingController.Instance.currentMatchInfo.networkId, challengerWon = won },
            GeneratePlayStreamEvent = true, // Optional - Shows this event in PlayStream
        }, OnEndMatchExecuted, OnFailure);


    }

    void OnEndMatchExecuted(ExecuteCloudScriptResult result)
    {
        Debug.Log(result.FunctionResult);
    }

    void OnCloudScriptExecuted(ExecuteCloudScriptResult result)
    {
        Debug.Log(result.FunctionResult);
    }

    public void EvaluateMatch(string evaluation)
    {
        // Event fields must match what PlayStream expects; the room network ID is sent as a
        // string.
        var request = new WriteClientPlayerEventRequest()
        {
            Body = new Dictionary<string, System.Object>() {
        { "challengerID", MatchmakingController.Instance.opponent.playFabID },
        { "roomName", MatchmakingController.Instance.currentMatchInfo.networkId.ToString() },
        { "evaluation", evaluation },
    },
            EventName = "player_match_evaluation" // No arbitrary event creation, must coincide with a name on PlayStream
        };

        PlayFabClientAPI.WritePlayerEvent(request, OnWriteEventResponse, OnFailure);
    }

    void OnWriteEventResponse(WriteEventResponse response)
    {
        Debug.Log("Match evaluation successful! " + response.EventId);
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so each index falls in 0 to 61.
    /// For example, a length of 4 gives something like "k9Qa".
    /// </summary>
    string LoadRandomUserName(int length) {
        string characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        string result = string.Empty;

        for(int i=0; i < length; i++) {
            result = result + characters[UnityEngine.Random.Range(0,characters.Length)];
        }
        return result;
    }

    /// <summary>
    /// Keeps only ASCII digits, letters, '.' and '_'; for example, "Jo hn-1!" becomes "John1".
    /// </summary>
    string RemoveSpecialCharacters(string str) {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < str.Length; i++)
        {
            char c = str[i];
            if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_')
            {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }
}
