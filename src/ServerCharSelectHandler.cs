/*
 * Server-side relay for character and stage selection. Character changes, confirmations and
 * navigation info are read and sent straight back to every connection. Stage picks are stored per
 * player and broadcast only after two have arrived, with one of the two picked at random as the
 * final stage. The counter and stored picks live on this component between messages.
 */
using UnityEngine;
using UnityEngine.Networking;

public class ServerCharSelectHandler : MonoBehaviour {
	
	int currentScenarioCount;

	int scenarioChoosedByClient;
	int scenarioChoosedByServer;
	int presetChoosedByClient;
	int presetChoosedByServer;
	bool interventionChoosedByClient;
	bool interventionChoosedByServer;

	void Start()
	{
		RegisterHandlers();
	}

	private void RegisterHandlers()
	{
		NetworkServer.RegisterHandler(GutsMessageType.CHARACTER_CHANGED, OnCharacterChanged);
		NetworkServer.RegisterHandler(GutsMessageType.CHARACTER_SELECTED, OnCharacterSelected);
		NetworkServer.RegisterHandler(GutsMessageType.SCENARIO_SELECTED, OnScenarioSelected);
		NetworkServer.RegisterHandler(GutsMessageType.PLAYER_NAVIGATION_INFO, OnPlayerInfoReceived);
	}

	void OnCharacterChanged(NetworkMessage msg)
	{
		var charSelMessage = msg.ReadMessage<CharSelectionMessage>();
		
		NetworkServer.SendToAll(msg.msgType, charSelMessage);
	}

	void OnCharacterSelected(NetworkMessage msg)
	{
		var charChoiced = msg.ReadMessage<CharChooseMessage>();
		
		NetworkServer.SendToAll(msg.msgType, charChoiced);
	}

	void OnPlayerInfoReceived(NetworkMessage msg)
	{
		var playerInfo = msg.ReadMessage<PlayerNavigationInfoMessage>();
		NetworkServer.SendToAll(msg.msgType, playerInfo);
	}

	void OnScenarioSelected(NetworkMessage msg)
	{
		var scenarioSel = msg.ReadMessage<ScenarioSelectionMessage>();
		// Counts messages, not players: two picks from the same player also reach 2, and the
		// second overwrites the first.
		currentScenarioCount++;

		// playerID 0 is stored as the server's pick; any other id as the client's.
		if(scenarioSel.playerID == 0)
		{
			presetChoosedByServer = scenarioSel.presetID;
			scenarioChoosedByServer = scenarioSel.scenarioID;
			interventionChoosedByServer = scenarioSel.enableIntervention;
		}
		else
		{
			presetChoosedByClient = scenarioSel.presetID;
			scenarioChoosedByClient = scenarioSel.scenarioID;
			interventionChoosedByClient = scenarioSel.enableIntervention;
		}

		if(currentScenarioCount == 2)
		{
			// Random.value lies in [0, 1], so each side wins about half the time, and exactly 0.5
			// goes to the server.
			if(Random.value > 0.5f)
			{
				scenarioSel.scenarioID = scenarioChoosedByClient;
				scenarioSel.presetID = presetChoosedByClient;
				scenarioSel.enableIntervention = interventionChoosedByClient;
			}
			else
			{
				scenarioSel.scenarioID = scenarioChoosedByServer;
				scenarioSel.presetID = presetChoosedByServer;
				scenarioSel.enableIntervention = interventionChoosedByServer;
			}

			Debug.Log("Sending scenario: Client Scenario = " + scenarioChoosedByClient + " | Server Scenario = " + scenarioChoosedByServer + " | Final Scenario = " + scenarioSel.scenarioID);
			Debug.Log("Sending scenario presets: Client Presets = " + presetChoosedByClient + " | Server Presets = " + presetChoosedByServer + " | Final Presets = " + scenarioSel.presetID);
			Debug.Log("Sending scenario intervention: Client intervention = " + interventionChoosedByClient + " | Server intervention = " + interventionChoosedByServer + " | Final intervention = " + scenarioSel.enableIntervention);

			// The second incoming message object is reused, so its own pick is overwritten by the
			// final values before broadcasting.
			scenarioSel.isSelected = true;
			
			// Slot 0 gets the client's values and slot 1 the server's; the receiving client logs
			// both pairs.
			scenarioSel.scenariosSelected[0] = scenarioChoosedByClient;
			scenarioSel.scenariosSelected[1] = scenarioChoosedByServer;
			scenarioSel.presetsSelected[0] = presetChoosedByClient;
			scenarioSel.presetsSelected[1] = presetChoosedByServer;
			scenarioSel.interventionSelected[0] = interventionChoosedByClient;
			scenarioSel.interventionSelected[1] = interventionChoosedByServer;
			
			NetworkServer.SendToAll(msg.msgType, scenarioSel);
			// Reset after sending so the next pair counts from zero; the stored picks are not
			// cleared but are overwritten by the next messages.
			currentScenarioCount = 0;
		}
	}


}
