/*
 * Carries one player's character-select cursor change: player and index come first, then the four
 * action values and navigationValue, all as packed unsigned ints read back in exactly this order.
 */
using UnityEngine;
using UnityEngine.Networking;

public class CharSelectionMessage : MessageBase
{
	public int player;
	public int index;
	
	public int leftAction;
	public int rightAction;
	public int downAction;
	public int upAction;
	public int navigationValue;

	public override void Serialize(NetworkWriter writer)
	{
		// A negative int is cast to uint before packing, so it takes the largest packed size and
		// is restored only by the matching (int) cast on read.
		writer.WritePackedUInt32((uint)player);
		writer.WritePackedUInt32((uint)index);
		
		writer.WritePackedUInt32((uint)leftAction);
		writer.WritePackedUInt32((uint)rightAction);
		writer.WritePackedUInt32((uint)downAction);
		writer.WritePackedUInt32((uint)upAction);
		writer.WritePackedUInt32((uint)navigationValue);
	}
	
	public override void Deserialize(NetworkReader reader)
	{
		player = (int)reader.ReadPackedUInt32();
		index = (int)reader.ReadPackedUInt32();
		
		leftAction = (int)reader.ReadPackedUInt32();
		rightAction = (int)reader.ReadPackedUInt32();
		downAction = (int)reader.ReadPackedUInt32();
		upAction = (int)reader.ReadPackedUInt32();
		navigationValue = (int)reader.ReadPackedUInt32();
	}
}
