// Stand-in for Unity's Coroutine: a running routine of a MonoBehaviour, stepped by the EngineLoop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool finished;
		internal object waitingOn;
		internal double resumeAt;
		internal List<Coroutine> waiters;
		internal Coroutine() { }
	}
}
