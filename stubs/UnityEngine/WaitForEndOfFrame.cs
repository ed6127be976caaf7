// Stand-in for Unity's WaitForEndOfFrame: resumes a coroutine at the end of the current frame.
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
