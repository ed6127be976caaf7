// Stand-in for Unity's legacy NetworkMessageInfo: when and from whom a legacy network message came.
namespace UnityEngine
{
	public struct NetworkMessageInfo
	{
		public double timestamp { get; set; }
		public NetworkPlayer sender { get; set; }
	}
}
