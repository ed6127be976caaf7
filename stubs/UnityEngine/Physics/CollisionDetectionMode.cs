// Stand-in for Unity's CollisionDetectionMode enum (the game only keeps the Rigidbody's setting).
namespace UnityEngine
{
	public enum CollisionDetectionMode
	{
	}
}
