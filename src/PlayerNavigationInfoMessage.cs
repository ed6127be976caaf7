/*
 * Tells the other side which screen a player is on; the enum goes as a plain unpacked 32-bit int,
 * followed by the isClient flag that lets receivers tell the two sides apart.
 */
using UnityEngine;
using UnityEngine.Networking;

public class PlayerNavigationInfoMessage : MessageBase {

	public MainNavigation currentNavigation;
	public bool isClient;

	public override void Serialize(NetworkWriter writer)
	{
		writer.Write((int)currentNavigation);
		writer.Write(isClient);
	}

	public override void Deserialize(NetworkReader reader)
	{
		currentNavigation = (MainNavigation)reader.ReadInt32();
		isClient = reader.ReadBoolean();
	}
}
