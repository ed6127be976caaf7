// Stand-in for UNET's NetworkMessage: one received message (its type, the connection it came on and a reader over its body).
namespace UnityEngine.Networking
{
	public class NetworkMessage
	{
		public short msgType;
		public NetworkConnection conn;
		public NetworkReader reader;
		public int channelId;

		public TMsg ReadMessage<TMsg>() where TMsg : MessageBase, new()
		{
			TMsg msg = new TMsg();
			msg.Deserialize(reader);
			return msg;
		}
	}
}
