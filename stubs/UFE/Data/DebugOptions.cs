// Stand-in for UFE's debug options (GlobalInfo.debugOptions): whether network connections are logged.
[System.Serializable]
public class DebugOptions
{
	public bool connectionLog;
}
