// Stand-in for Unity's legacy NetworkView component: keeps its state-synchronization mode (legacy networking does not run here).
namespace UnityEngine
{
	public class NetworkView : Behaviour
	{
		public NetworkStateSynchronization stateSynchronization { get; set; } = NetworkStateSynchronization.ReliableDeltaCompressed;
	}
}
