// Stand-in for Wwise's AkCallbackType: the callback kinds the game asks PostEvent for (flags).
[System.Flags]
public enum AkCallbackType
{
	AK_EndOfEvent = 0x1,
	AK_MusicSyncEntry = 0x2,
}
