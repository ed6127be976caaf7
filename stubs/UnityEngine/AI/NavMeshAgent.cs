// Stand-in for Unity's NavMeshAgent: keeps its speed and the destination it was sent to; there is no navmesh, so it does not move.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination { get; private set; }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		public void ResetPath() { }
	}
}
