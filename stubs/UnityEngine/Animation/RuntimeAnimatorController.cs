// Stand-in for Unity's RuntimeAnimatorController asset: keeps its list of animation clips (no state machine).
namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
		[SerializeField] AnimationClip[] m_AnimationClips = new AnimationClip[0];

		public virtual AnimationClip[] animationClips
		{
			get { return m_AnimationClips; }
		}
	}
}
