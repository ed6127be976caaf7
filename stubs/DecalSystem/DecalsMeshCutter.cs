// Stand-in for Edelweiss DecalSystem's DecalsMeshCutter: there is no geometry to cut, so cutting leaves the decals mesh as it is.
namespace Edelweiss.DecalSystem
{
	public class DecalsMeshCutter
	{
		public void CutDecalsPlanes(DecalsMesh decalsMesh)
		{
		}
	}
}
