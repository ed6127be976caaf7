// Stand-in for Edelweiss DecalSystem's DecalsMesh: no geometry is built; it keeps the projectors added and, per projector, how many target meshes it was projected onto.
using System.Collections.Generic;
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalsMesh
	{
		public readonly DS_Decals decals;
		public readonly List<DecalProjector> projectors = new List<DecalProjector>();
		public readonly Dictionary<DecalProjector, int> projectedMeshes = new Dictionary<DecalProjector, int>();

		public DecalsMesh(DS_Decals decals)
		{
			this.decals = decals;
		}

		public void AddProjector(DecalProjector projector)
		{
			lock (projectors)
			{
				projectors.Add(projector);
				projectedMeshes[projector] = 0;
			}
		}

		public void RemoveProjector(DecalProjector projector)
		{
			lock (projectors)
			{
				projectors.Remove(projector);
				projectedMeshes.Remove(projector);
			}
		}

		// Projects the active (last added) projector onto a mesh.
		public void Add(Mesh mesh, Matrix4x4 worldToMesh, Matrix4x4 meshToWorld)
		{
			lock (projectors)
			{
				if (projectors.Count > 0)
					projectedMeshes[projectors[projectors.Count - 1]]++;
			}
		}

		public void OffsetActiveProjectorVertices()
		{
		}
	}
}
