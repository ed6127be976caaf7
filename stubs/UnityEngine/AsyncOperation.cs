// Stand-in for Unity's AsyncOperation: isDone of a background load; a coroutine waits until isDone.
using System;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		bool allow = true;
		internal Action onAllow;

		public bool isDone { get { return done; } }
		public bool allowSceneActivation
		{
			get { return allow; }
			set { allow = value; if (value && onAllow != null) onAllow(); }
		}
		public event Action<AsyncOperation> completed;

		internal void Complete()
		{
			if (done) return;
			done = true;
			if (completed != null) completed(this);
		}
	}
}
