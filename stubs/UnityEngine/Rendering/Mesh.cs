// Stand-in for Unity's Mesh asset: keeps the names of its blend shapes (none on a blank placeholder).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Mesh : Object
	{
		readonly List<string> blendShapeNames = new List<string>();

		public Mesh() { }

		public int blendShapeCount { get { return blendShapeNames.Count; } }
		public string GetBlendShapeName(int shapeIndex) { return blendShapeNames[shapeIndex]; }

		// Only the shape's name is kept; there are no vertices here.
		public void AddBlendShapeFrame(string shapeName, float frameWeight, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
		{
			if (!blendShapeNames.Contains(shapeName)) blendShapeNames.Add(shapeName);
		}
	}
}
