// Stand-in for UNET's MessageBase: a network message that writes and reads its own fields (empty by default).
namespace UnityEngine.Networking
{
	public abstract class MessageBase
	{
		public virtual void Serialize(NetworkWriter writer) { }
		public virtual void Deserialize(NetworkReader reader) { }
	}
}
