// Stand-in for Unity's Bounds: the game only copies a renderer's bounds to another renderer (there is no geometry here).
namespace UnityEngine
{
	public struct Bounds
	{
	}
}
