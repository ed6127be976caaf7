// Stand-in for Photon LoadBalancing's ClientState and DisconnectCause enums.
namespace ExitGames.Client.Photon.LoadBalancing
{
	public enum ClientState
	{
		Uninitialized,
		ConnectedToMaster,
		Joined,
		Disconnected,
	}

	public enum DisconnectCause
	{
		None,
		DisconnectByClientLogic,
		DisconnectByServerTimeout,
	}
}
