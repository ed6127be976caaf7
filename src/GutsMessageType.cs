/*
 * Custom UNet message ids that both client and server handlers use; the same id must be used when
 * registering a handler and when sending, and each value must stay distinct.
 */
using UnityEngine;
using UnityEngine.Networking;

public class GutsMessageType : MonoBehaviour {

	public const short CHARACTER_CHANGED = 48;
	public const short CHARACTER_SELECTED = 49;
	public const short SCENARIO_SELECTED = 50;
	public const short CHARACTER_SYNC = 51;
	public const short PLAYER_INFO = 52;
	public const short END_GAME = 53;
	public const short IN_GAME_MESSAGE = 54;
	public const short MATCH_ACCEPTED = 55;
	public const short MATCH_REJECTED = 56;
	public const short START_CHAR_SELECTION = 57;
	public const short GAMEPLAY_ENDED = 58;
	public const short PLAYER_NAVIGATION_INFO = 59;

}
