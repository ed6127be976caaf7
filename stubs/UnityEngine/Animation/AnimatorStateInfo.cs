// Stand-in for Unity's AnimatorStateInfo: which state Animator.GetCurrentAnimatorStateInfo reports as played.
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal int shortHash;
		internal int fullHash;

		// Unity accepts the state's own name or its "Layer.State" path.
		public bool IsName(string name)
		{
			int hash = Animator.StringToHash(name);
			return hash == fullHash || hash == shortHash;
		}

		// From the state alone, so two Players hash the same state alike (the fight's frame hashes include it).
		public override int GetHashCode() { return fullHash * 31 + shortHash; }
	}
}
