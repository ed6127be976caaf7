// Stand-in for UNET's AddPlayerMessage: a client's request for a player (controller id and optional extra bytes).
namespace UnityEngine.Networking.NetworkSystem
{
	public class AddPlayerMessage : MessageBase
	{
		public short playerControllerId;
		public int msgSize;
		public byte[] msgData;

		public override void Serialize(NetworkWriter writer)
		{
			writer.Write((ushort)playerControllerId);
			writer.WriteBytesAndSize(msgData, msgSize);
		}

		public override void Deserialize(NetworkReader reader)
		{
			playerControllerId = (short)reader.ReadUInt16();
			msgData = reader.ReadBytesAndSize();
			msgSize = msgData.Length;
		}
	}
}
