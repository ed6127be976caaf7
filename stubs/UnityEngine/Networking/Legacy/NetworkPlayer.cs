// Stand-in for Unity's legacy NetworkPlayer: the address of a peer.
namespace UnityEngine
{
	public struct NetworkPlayer
	{
		public NetworkPlayer(string ip, int port)
		{
			ipAddress = ip;
			this.port = port;
		}

		public string ipAddress { get; private set; }
		public int port { get; private set; }
	}
}
