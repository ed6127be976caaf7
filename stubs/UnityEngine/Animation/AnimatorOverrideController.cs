// Stand-in for Unity's AnimatorOverrideController: a controller whose clips are those of another (no clip is replaced here).
namespace UnityEngine
{
	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		public RuntimeAnimatorController runtimeAnimatorController;

		public override AnimationClip[] animationClips
		{
			get { return runtimeAnimatorController != null ? runtimeAnimatorController.animationClips : new AnimationClip[0]; }
		}

		public AnimationClipPair[] clips
		{
			get
			{
				var originals = animationClips;
				var pairs = new AnimationClipPair[originals.Length];
				for (int i = 0; i < originals.Length; i++)
					pairs[i] = new AnimationClipPair { originalClip = originals[i] };
				return pairs;
			}
		}
	}
}
