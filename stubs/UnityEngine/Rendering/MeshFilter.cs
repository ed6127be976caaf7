// Stand-in for Unity's MeshFilter: keeps the mesh it holds.
namespace UnityEngine
{
	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
	}
}
