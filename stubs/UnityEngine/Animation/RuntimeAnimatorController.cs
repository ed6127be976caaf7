// Stand-in for Unity's RuntimeAnimatorController asset: keeps its list of animation clips (no state machine).
namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
		[SerializeField] AnimationClip[] m_AnimationClips = new AnimationClip[0];

		public RuntimeAnimatorController() { }

		public AnimationClip[] animationClips
		{
			get { return GetClips(); }
			set { m_AnimationClips = value != null ? (AnimationClip[])value.Clone() : new AnimationClip[0]; }
		}

		internal virtual AnimationClip[] GetClips() { return (AnimationClip[])m_AnimationClips.Clone(); }
	}
}
