// Stand-in for Unity's RigidbodyInterpolation enum (the game only keeps the Rigidbody's setting).
namespace UnityEngine
{
	public enum RigidbodyInterpolation
	{
	}
}
