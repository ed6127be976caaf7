// Stand-in for UFE's network options (GlobalInfo.networkOptions): port, frame delay and the local fake-network switch.
[System.Serializable]
public class NetworkOptions
{
	public int port;
	public bool automaticFrameDelay;
	public int maxFrameDelay;
	public bool forceAnimationControl;
	public bool fakeNetwork;
}
