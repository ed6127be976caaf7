/*
 * Sends infoID and a full NetworkingPlayer through the generated UNet writer; Deserialize replaces
 * player with the object the generated reader returns.
 */
using UnityEngine;
using UnityEngine.Networking;
using Unity;

public class PlayerInfoMessage : MessageBase
{
	public int infoID;
	public NetworkingPlayer player;
	
	public override void Serialize(NetworkWriter writer)
	{
		writer.WritePackedUInt32((uint)infoID);
		GeneratedNetworkCode._WriteNetworkingPlayer_None(writer, player);
	}
	
	public override void Deserialize(NetworkReader reader)
	{
		infoID = (int)reader.ReadPackedUInt32();
		player = GeneratedNetworkCode._ReadNetworkingPlayer_None(reader);
	}
}
