// Stand-in for UNET's NetworkID: the id of a match.
namespace UnityEngine.Networking.Types
{
	public enum NetworkID : ulong
	{
		Invalid = ulong.MaxValue
	}
}
