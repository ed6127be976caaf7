// Stand-in for Unity's CapsuleCollider: a Collider.
namespace UnityEngine
{
	public class CapsuleCollider : Collider
	{
	}
}
