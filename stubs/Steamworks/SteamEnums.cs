// Stand-in for Steamworks.NET's enums ELobbyType, EResult and EChatRoomEnterResponse (the members the game and the stand-in use).
namespace Steamworks
{
	public enum ELobbyType
	{
		k_ELobbyTypePrivate,
		k_ELobbyTypeFriendsOnly,
		k_ELobbyTypePublic,
		k_ELobbyTypeInvisible,
	}

	public enum EResult
	{
		k_EResultOK = 1,
	}

	public enum EChatRoomEnterResponse
	{
		k_EChatRoomEnterResponseSuccess = 1,
		k_EChatRoomEnterResponseDoesntExist,
		k_EChatRoomEnterResponseFull,
	}
}
