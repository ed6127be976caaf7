/*
 * Carries one player's stage pick and, once the server holds both picks, the final pick plus each
 * player's choice. The constructor makes each array two long so the server can fill slot 0 with
 * the client's values and slot 1 with the server's.
 */
using UnityEngine;
using UnityEngine.Networking;
using Unity;

public class ScenarioSelectionMessage : MessageBase
{
	public int playerID;
	public int scenarioID;
	public int presetID;
	public bool enableIntervention;
	public bool isSelected;

	public int[] scenariosSelected;
	public int[] presetsSelected;
	public bool[] interventionSelected;

	public ScenarioSelectionMessage()
	{
		scenariosSelected = new int[2];
		presetsSelected = new int[2];
		interventionSelected = new bool[2];
	}

	public override void Serialize(NetworkWriter writer)
	{
		writer.WritePackedUInt32((uint)playerID);
		writer.WritePackedUInt32((uint)scenarioID);
		writer.WritePackedUInt32((uint)presetID);
		writer.Write(this.enableIntervention);
		writer.Write(this.isSelected);
		
		// The arrays follow the scalar fields and are read back in the same order; Deserialize
		// replaces the constructor's arrays with the ones it reads.
		GeneratedNetworkCode._WriteArrayInt32_None(writer, scenariosSelected);
		GeneratedNetworkCode._WriteArrayInt32_None(writer, presetsSelected);
		GeneratedNetworkCode._WriteArrayBoolean_None(writer, interventionSelected);
	}
	
	public override void Deserialize(NetworkReader reader)
	{
		playerID = (int)reader.ReadPackedUInt32();
		scenarioID = (int)reader.ReadPackedUInt32();
		presetID = (int)reader.ReadPackedUInt32();
		enableIntervention = reader.ReadBoolean();
		isSelected = reader.ReadBoolean();

		scenariosSelected = GeneratedNetworkCode._ReadArrayInt32_None(reader);
		presetsSelected = GeneratedNetworkCode._ReadArrayInt32_None(reader);
		interventionSelected = GeneratedNetworkCode._ReadArrayBoolean_None(reader);
	}
}
