// Stand-in for Photon's StatusCode: the state of the connection to the server.
namespace ExitGames.Client.Photon
{
	public enum StatusCode
	{
		Connect,
		Disconnect,
	}
}
