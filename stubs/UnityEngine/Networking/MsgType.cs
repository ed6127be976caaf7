// Stand-in for UNET's MsgType: the ids of the system messages (game messages use ids above Highest).
namespace UnityEngine.Networking
{
	public static class MsgType
	{
		public const short Connect = 32;
		public const short Disconnect = 33;
		public const short Error = 34;
		public const short Ready = 35;
		public const short NotReady = 36;
		public const short AddPlayer = 37;
		public const short Highest = 47;
	}
}
