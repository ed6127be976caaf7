// Stand-in for Steamworks.NET's LobbyEnter_t: the result of SteamMatchmaking.JoinLobby.
namespace Steamworks
{
	public struct LobbyEnter_t
	{
		public uint m_EChatRoomEnterResponse;
	}
}
