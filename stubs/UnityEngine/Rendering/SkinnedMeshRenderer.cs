// Stand-in for Unity's SkinnedMeshRenderer: a Renderer that keeps its bones, mesh, local bounds and blend shape weights.
using System.Collections.Generic;

namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
		Transform[] boneList = new Transform[0];
		readonly Dictionary<int, float> blendShapeWeights = new Dictionary<int, float>();

		public Mesh sharedMesh;
		public Bounds localBounds;

		public Transform[] bones
		{
			get { return (Transform[])boneList.Clone(); }
			set { boneList = value != null ? (Transform[])value.Clone() : new Transform[0]; }
		}

		public void SetBlendShapeWeight(int index, float value) { blendShapeWeights[index] = value; }
		public float GetBlendShapeWeight(int index) { float v; return blendShapeWeights.TryGetValue(index, out v) ? v : 0f; }
	}
}
