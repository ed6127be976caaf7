/*
 * On Start, registers a server handler that reads each END_GAME message and broadcasts it
 * unchanged to every connection.
 */
using UnityEngine;
using UnityEngine.Networking;

public class ServerEndGameHandler : MonoBehaviour {

	void Start()
	{
		RegisterHandlers();
	}
	
	private void RegisterHandlers()
	{
		NetworkServer.RegisterHandler(GutsMessageType.END_GAME, OnEndGameReceived);
	}

	void OnEndGameReceived(NetworkMessage msg)
	{
		var endGameReceived = msg.ReadMessage<EndGameMessage>();
		NetworkServer.SendToAll(msg.msgType, endGameReceived);
	}
}
