/*
 * Carries one player's character confirm or cancel; Serialize and Deserialize must handle player,
 * index and choosing in the same order, and choosing tells the receiver which of the two it is.
 */
using UnityEngine;
using UnityEngine.Networking;

public class CharChooseMessage : MessageBase
{
	public int player;
	public int index;
	public bool choosing;

	public override void Serialize(NetworkWriter writer)
	{
		writer.WritePackedUInt32((uint)player);
		writer.WritePackedUInt32((uint)index);
		writer.Write(this.choosing);
	}
	
	public override void Deserialize(NetworkReader reader)
	{
		player = (int)reader.ReadPackedUInt32();
		index = (int)reader.ReadPackedUInt32();
		this.choosing = reader.ReadBoolean();
	}
}
