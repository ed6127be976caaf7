// Stand-in for Unity's MonoBehaviour: script base with Invoke timers and coroutines run by the EngineLoop.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal System.Action[] frameCalls;
		public bool useGUILayout { get; set; } = true;

		public void Invoke(string methodName, float time) { Scheduler.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Scheduler.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Scheduler.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { Scheduler.CancelInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return Scheduler.IsInvoking(this, methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Scheduler.Start(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return Scheduler.StartByName(this, methodName); }
		public void StopCoroutine(Coroutine routine) { Scheduler.Stop(routine); }
		public void StopAllCoroutines() { Scheduler.StopAll(this); }
	}
}
