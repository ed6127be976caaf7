// Stand-in for Unity's BoxCollider: a box (centre and size, scaled by its Transform, not rotated) that Physics.Raycast can hit.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}
}
