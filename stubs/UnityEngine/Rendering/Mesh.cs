// Stand-in for Unity's Mesh asset: a blank placeholder with no blend shapes.
namespace UnityEngine
{
	public class Mesh : Object
	{
		public int blendShapeCount { get { return 0; } }
		public string GetBlendShapeName(int shapeIndex) { throw new System.ArgumentOutOfRangeException("shapeIndex"); }
	}
}
