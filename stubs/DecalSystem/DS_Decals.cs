// Stand-in for Edelweiss DecalSystem's DS_Decals component (global namespace): the decals object; it keeps its UV rectangles and the projectors of the last decals mesh it was updated with.
using System.Collections.Generic;
using Edelweiss.DecalSystem;
using UnityEngine;

public class DS_Decals : MonoBehaviour
{
	public Rect[] uvRectangles = new Rect[0];
	public List<DecalProjector> shownProjectors = new List<DecalProjector>();

	public Transform CachedTransform
	{
		get { return transform; }
	}

	public void UpdateDecalsMeshes(DecalsMesh decalsMesh)
	{
		lock (decalsMesh.projectors)
			shownProjectors = new List<DecalProjector>(decalsMesh.projectors);
	}
}
