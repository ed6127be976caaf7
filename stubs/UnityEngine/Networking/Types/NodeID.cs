// Stand-in for UNET's NodeID: the id of one member (host or client) of a match.
namespace UnityEngine.Networking.Types
{
	public enum NodeID : ushort
	{
		Invalid = 0
	}
}
