// Stand-in for Steamworks.NET's CSteamID: a 64-bit Steam id (user or lobby).
namespace Steamworks
{
	public struct CSteamID
	{
		public ulong m_SteamID;

		public CSteamID(ulong ulSteamID)
		{
			m_SteamID = ulSteamID;
		}

		public override string ToString()
		{
			return m_SteamID.ToString();
		}
	}
}
