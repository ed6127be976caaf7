/*
 * Message with no fields, so only its message type carries meaning.
 */
using UnityEngine;
using UnityEngine.Networking;

public class EndGamePlayMessage : MessageBase
{
	public EndGamePlayMessage()
	{
		
	}
}
