// Stand-in for Unity's AnimationClipPair: an original clip and the clip that overrides it.
namespace UnityEngine
{
	public class AnimationClipPair
	{
		public AnimationClip originalClip;
		public AnimationClip overrideClip;
	}
}
