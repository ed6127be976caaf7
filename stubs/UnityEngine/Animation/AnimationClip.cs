// Stand-in for Unity's AnimationClip: an asset that keeps its name, length (1 s unless the data says otherwise) and wrap mode.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		// Fields, so that data assets and Instantiate carry them.
		public float length = 1f;
		public WrapMode wrapMode;
	}
}
