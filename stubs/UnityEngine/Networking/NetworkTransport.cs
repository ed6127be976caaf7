// Stand-in for UNET's NetworkTransport: the low-level layer; the in-process transport (LoopbackTransport) needs no set-up.
namespace UnityEngine.Networking
{
	public static class NetworkTransport
	{
		public static void Init() { }
	}
}
