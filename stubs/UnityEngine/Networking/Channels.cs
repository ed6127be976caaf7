// Stand-in for UNET's Channels: the default channel ids.
namespace UnityEngine.Networking
{
	public static class Channels
	{
		public const int DefaultReliable = 0;
		public const int DefaultUnreliable = 1;
	}
}
