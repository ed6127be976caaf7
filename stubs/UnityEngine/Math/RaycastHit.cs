// Stand-in for Unity's RaycastHit: the point and collider a physics ray hit.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Collider collider { get; set; }
	}
}
