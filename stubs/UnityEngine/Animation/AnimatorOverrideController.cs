// Stand-in for Unity's AnimatorOverrideController: a controller whose clips are those of another, with some replaced.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		readonly Dictionary<AnimationClip, AnimationClip> overrides = new Dictionary<AnimationClip, AnimationClip>();

		public AnimatorOverrideController() { }
		public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }

		public RuntimeAnimatorController runtimeAnimatorController;

		AnimationClip[] OriginalClips()
		{
			return runtimeAnimatorController != null ? runtimeAnimatorController.animationClips : new AnimationClip[0];
		}

		AnimationClip OverrideOf(AnimationClip original)
		{
			AnimationClip clip;
			return original != null && overrides.TryGetValue(original, out clip) ? clip : null;
		}

		internal override AnimationClip[] GetClips()
		{
			var clips = OriginalClips();
			for (int i = 0; i < clips.Length; i++)
			{
				var replacement = OverrideOf(clips[i]);
				if (replacement != null) clips[i] = replacement;
			}
			return clips;
		}

		public AnimationClipPair[] clips
		{
			get
			{
				var originals = OriginalClips();
				var pairs = new AnimationClipPair[originals.Length];
				for (int i = 0; i < originals.Length; i++)
					pairs[i] = new AnimationClipPair { originalClip = originals[i], overrideClip = OverrideOf(originals[i]) };
				return pairs;
			}
			set
			{
				overrides.Clear();
				if (value == null) return;
				foreach (var pair in value)
					if (pair != null && pair.originalClip != null) this[pair.originalClip] = pair.overrideClip;
			}
		}

		public AnimationClip this[AnimationClip original]
		{
			get { return OverrideOf(original); }
			set
			{
				if (original == null) return;
				if (value == null) overrides.Remove(original); else overrides[original] = value;
			}
		}

		public AnimationClip this[string name]
		{
			get { var original = Find(name); return original != null ? OverrideOf(original) : null; }
			set { var original = Find(name); if (original != null) this[original] = value; }
		}

		AnimationClip Find(string name)
		{
			foreach (var clip in OriginalClips())
				if (clip != null && clip.name == name) return clip;
			return null;
		}
	}
}
