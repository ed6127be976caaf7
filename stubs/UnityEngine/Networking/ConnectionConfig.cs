// Stand-in for UNET's ConnectionConfig: keeps the connection tuning values the game sets (the in-process transport has no use for them).
namespace UnityEngine.Networking
{
	public class ConnectionConfig
	{
		public ushort NetworkDropThreshold { get; set; } = 5;
		public ushort OverflowDropThreshold { get; set; } = 5;
		public ushort MaxSentMessageQueueSize { get; set; } = 512;
		public byte MaxConnectionAttempt { get; set; } = 10;
		public uint MinUpdateTimeout { get; set; } = 10;
	}
}
