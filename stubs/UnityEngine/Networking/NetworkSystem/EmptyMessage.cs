// Stand-in for UNET's EmptyMessage: a message with no body.
namespace UnityEngine.Networking.NetworkSystem
{
	public class EmptyMessage : MessageBase
	{
	}
}
