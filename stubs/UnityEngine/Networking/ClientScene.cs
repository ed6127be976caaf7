// Stand-in for UNET's ClientScene: marks this client's connection ready (sending Ready to the server) and asks for a player.
using UnityEngine.Networking.NetworkSystem;

namespace UnityEngine.Networking
{
	public static class ClientScene
	{
		public static bool ready { get; private set; }
		public static NetworkConnection readyConnection { get; private set; }

		public static bool Ready(NetworkConnection conn)
		{
			if (ready)
			{
				Debug.LogError("A connection has already been set as ready. There can only be one.");
				return false;
			}
			if (conn == null || !conn.Send(MsgType.Ready, new EmptyMessage()))
				return false;
			ready = true;
			readyConnection = conn;
			conn.isReady = true;
			return true;
		}

		/// <summary>
		/// Unlike Unity's, this stub does not check the controller id's range or whether it is
		/// already in use; it only sends the message.
		/// </summary>
		public static bool AddPlayer(short playerControllerId)
		{
			if (readyConnection == null)
			{
				Debug.LogError("Must call AddPlayer() with a connection the first time to become ready.");
				return false;
			}
			return readyConnection.Send(MsgType.AddPlayer, new AddPlayerMessage { playerControllerId = playerControllerId });
		}

		internal static void HandleClientDisconnect(NetworkConnection conn)
		{
			if (readyConnection != conn) return;
			ready = false;
			readyConnection = null;
		}
	}
}
