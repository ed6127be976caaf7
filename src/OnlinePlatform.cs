/*
 * Static holder for the online platform: Init creates the Steam implementation and sets Instance
 * back to null if its Init reports failure, so callers must check Instance for null.
 */
using Steamworks;

class OnlinePlatform
{
	static IOnlinePlatform platform;

	public delegate void GameLobbyJoinRequested(ulong lobbyId, ulong userId);

	public delegate void LobbyDataUpdate(ulong lobbyId );

	
	public static IOnlinePlatform Instance
	{
		get { return platform; }
	}
	
	public static void Init()
	{
		platform = new SteamOnlinePlatform();
		if (platform != null)
		{
			bool ret = platform.Init();
			if (ret == false) platform = null;
		}
	}

	public static void Shutdown()
	{
	}
}
