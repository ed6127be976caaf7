// Stand-in for Unity's RaycastHit: what a physics ray hit. There is no physics here, so a hit is never filled in.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Collider collider { get; set; }
	}
}
