// Stand-in for Unity's Collider: keeps whether it is enabled; there is no collision here.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
