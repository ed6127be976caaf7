// Stand-in for Steamworks.NET's LobbyCreated_t: the result of SteamMatchmaking.CreateLobby.
namespace Steamworks
{
	public struct LobbyCreated_t
	{
		public EResult m_eResult;
		public ulong m_ulSteamIDLobby;
	}
}
