// Stand-in for Unity's legacy networking enums, with Unity's values.
namespace UnityEngine
{
	public enum NetworkStateSynchronization { Off = 0, ReliableDeltaCompressed = 1, Unreliable = 2 }

	public enum NetworkDisconnection { Disconnected = 19, LostConnection = 20 }

	public enum NetworkConnectionError
	{
		NoError = 0,
		ConnectionFailed = 15,
		AlreadyConnectedToServer = 16,
		TooManyConnectedPlayers = 18,
		InvalidPassword = 23
	}
}
