// Stand-in for Unity's WaitForFixedUpdate: resumes a coroutine after the next FixedUpdate.
namespace UnityEngine
{
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}
}
