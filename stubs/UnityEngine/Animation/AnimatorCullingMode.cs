// Stand-in for Unity's AnimatorCullingMode enum.
namespace UnityEngine
{
	public enum AnimatorCullingMode
	{
		AlwaysAnimate = 0,
	}
}
