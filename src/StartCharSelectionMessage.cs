/*
 * Message with no fields, so its meaning lies only in its message type.
 */
using UnityEngine;
using UnityEngine.Networking;

public class StartCharSelectionMessage : MessageBase
{
	public StartCharSelectionMessage()
	{
		
	}
}
