// Stand-in for Unity's AnimatorStateInfo: what Animator.GetCurrentAnimatorStateInfo reports about the played state.
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal int shortHash;
		internal int fullHash;
		internal float normalized;
		internal float clipLength;
		internal float stateSpeed;
		internal bool looping;

		public int shortNameHash { get { return shortHash; } }
		public int fullPathHash { get { return fullHash; } }
		public int nameHash { get { return fullHash; } }
		public float normalizedTime { get { return normalized; } }
		public float length { get { return clipLength; } }
		public float speed { get { return stateSpeed; } }
		public bool loop { get { return looping; } }

		// Unity accepts the state's own name or its "Layer.State" path.
		public bool IsName(string name)
		{
			int hash = Animator.StringToHash(name);
			return hash == fullHash || hash == shortHash;
		}
	}
}
