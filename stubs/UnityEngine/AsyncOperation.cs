// Stand-in for Unity's AsyncOperation: progress/isDone of a background load; a coroutine waits until isDone.
using System;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		internal float progressValue;
		bool allow = true;
		internal Action onAllow;

		public bool isDone { get { return done; } }
		public float progress { get { return progressValue; } }
		public int priority { get; set; }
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
			progressValue = 1f;
			if (completed != null) completed(this);
		}
	}
}
