// Stand-in for UNET's GlobalConfig: keeps the transport-wide values the game sets.
namespace UnityEngine.Networking
{
	public class GlobalConfig
	{
		public uint ThreadAwakeTimeout { get; set; } = 1;
	}
}
