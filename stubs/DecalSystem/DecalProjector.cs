// Stand-in for Edelweiss DecalSystem's DecalProjector: a decal projection (position, rotation, scale, culling angle, mesh offset, UV rectangles) kept as given.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjector
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 scale;
		public float cullingAngle;
		public float meshOffset;
		public int uvRectangleIndex;
		public int uv2RectangleIndex;

		public DecalProjector(Vector3 position, Quaternion rotation, Vector3 scale, float cullingAngle, float meshOffset, int uvRectangleIndex, int uv2RectangleIndex)
		{
			this.position = position;
			this.rotation = rotation;
			this.scale = scale;
			this.cullingAngle = cullingAngle;
			this.meshOffset = meshOffset;
			this.uvRectangleIndex = uvRectangleIndex;
			this.uv2RectangleIndex = uv2RectangleIndex;
		}
	}
}
