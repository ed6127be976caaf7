// Stand-in for Steamworks.NET's LobbyDataUpdate_t: lobby data changed.
namespace Steamworks
{
	public struct LobbyDataUpdate_t
	{
		public ulong m_ulSteamIDLobby;
		public byte m_bSuccess;
	}
}
