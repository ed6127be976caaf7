// Stand-in for Steamworks.NET's GameLobbyJoinRequested_t: a friend's lobby invite was accepted.
namespace Steamworks
{
	public struct GameLobbyJoinRequested_t
	{
		public CSteamID m_steamIDLobby;
		public CSteamID m_steamIDFriend;
	}
}
