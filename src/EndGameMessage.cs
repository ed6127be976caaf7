/*
 * Reports a finished match with a winner flag, the chosen option and both players, written through
 * generated UNet helpers; EndGameOptions holds the numeric codes that selectedOption takes.
 */
using UnityEngine;
using UnityEngine.Networking;
using Unity;

public class EndGameMessage : MessageBase
{
	public bool isClientWinner;
	public int selectedOption;
	public NetworkingPlayer winner;
	public NetworkingPlayer looser;
	
	public override void Serialize(NetworkWriter writer)
	{
		writer.Write(isClientWinner);
		writer.WritePackedUInt32((uint)selectedOption);
		// Winner is written before looser and read in that order, so reordering either side would
		// swap the two players.
		GeneratedNetworkCode._WriteNetworkingPlayer_None(writer, winner);
		GeneratedNetworkCode._WriteNetworkingPlayer_None(writer, looser);
	}
	
	public override void Deserialize(NetworkReader reader)
	{
		isClientWinner = reader.ReadBoolean();
		selectedOption = (int)reader.ReadPackedUInt32();
		winner = GeneratedNetworkCode._ReadNetworkingPlayer_None(reader);
		looser = GeneratedNetworkCode._ReadNetworkingPlayer_None(reader);
	}
}

public class EndGameOptions
{
	public const int REPLAY = 1;
	public const int REPLAY_AND_CHANGE = 2;
	public const int NEW_MATCH = 3;
	public const int BACK_TO_LOBBY = 4;
}
