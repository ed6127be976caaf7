/*
 * Wraps a raw byte payload: the bytes go out with their own size prefix, then the separate length
 * field follows and is read back in that order.
 */
using UnityEngine;
using UnityEngine.Networking;

public class InGameMessage : MessageBase
{
	public byte[] bytes;
	public int length;

	public override void Serialize(NetworkWriter writer)
	{
		writer.WriteBytesFull(bytes);
		writer.WritePackedUInt32((uint)length);
	}

	public override void Deserialize(NetworkReader reader)
	{
		bytes = reader.ReadBytesAndSize();
		length = (int)reader.ReadPackedUInt32();
	}
}
