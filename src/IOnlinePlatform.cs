/// <summary>
/// Lobby operations keyed by ulong ids: CreateLobby and JoinLobby return void and report a bool and
/// a ulong through a callback, while lobby data is read and written as string key-value pairs.
/// </summary>
internal interface IOnlinePlatform
{
	bool Init();
	void CreateLobby(LobbyType lobbyType, int lobbySize, System.Action<bool, ulong> callback);
	void JoinLobby(ulong lobbyId, System.Action<bool, ulong> callback);
	void ShowLobbyInviteUI(ulong lobbyId);
	void LeaveLobby(ulong platformFriendLobbyId);
	void SetLobbyData(ulong lobbyId, string key, string value);
	string GetLobbyData(ulong lobbyId, string key);
	int GetNumLobbyMembers(ulong lobbyId);
	ulong ExternalLobbyInviteId { get; }
	OnlinePlatform.GameLobbyJoinRequested GameLobbyJoinRequested { get; set; }
	OnlinePlatform.LobbyDataUpdate LobbyDataUpdate { get; set; }
}
