// Stand-in for Unity's Invoke timers and coroutine scheduler: steps each coroutine when what it waits on is over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scheduler
	{
		class Timer
		{
			public MonoBehaviour owner;
			public string name;
			public MethodInfo method;
			public double due;
			public float repeat;
		}

		enum Wait { Frame, Seconds, Fixed, EndOfFrame, Custom, Async, Routine }

		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Coroutine> running = new List<Coroutine>();
		static readonly Dictionary<Coroutine, Wait> waits = new Dictionary<Coroutine, Wait>();
		static readonly Dictionary<Coroutine, int> yieldFrame = new Dictionary<Coroutine, int>();

		internal static void Reset()
		{
			timers.Clear();
			running.Clear();
			waits.Clear();
			yieldFrame.Clear();
		}

		internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
		{
			var m = Lifecycle.Find(owner.GetType(), name);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			timers.Add(new Timer { owner = owner, name = name, method = m, due = Time.timeD + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			timers.RemoveAll(t => t.owner == (object)owner && (name == null || t.name == name));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string name)
		{
			return timers.Exists(t => t.owner == (object)owner && t.name == name);
		}

		internal static void InvokePhase()
		{
			foreach (var t in timers.ToArray())
			{
				while (timers.Contains(t) && t.due <= Time.timeD + 1e-7)
				{
					if (t.owner.destroyed) { timers.Remove(t); break; }
					if (t.repeat > 0f) t.due += t.repeat; else timers.Remove(t);
					Lifecycle.Invoke(t.method, t.owner, null);
				}
			}
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (owner.destroyed || owner.go == null || !owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine };
			running.Add(co);
			Advance(co);
			return co;
		}

		internal static Coroutine StartByName(MonoBehaviour owner, string name)
		{
			MethodInfo m = null;
			// Methods with a parameter are never found here; Unity's string overload can start
			// them with a value.
			for (var t = owner.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == name && typeof(IEnumerator).IsAssignableFrom(candidate.ReturnType) && candidate.GetParameters().Length == 0) { m = candidate; break; }
			if (m == null)
			{
				Debug.LogError("Coroutine '" + name + "' couldn't be started!");
				return null;
			}
			var routine = Lifecycle.Invoke(m, owner, null) as IEnumerator;
			return Start(owner, routine);
		}

		internal static void Stop(Coroutine routine) { StopWhere(co => co == routine); }
		internal static void StopAll(MonoBehaviour owner) { StopWhere(co => co.owner == (object)owner); }

		static void StopWhere(Predicate<Coroutine> match)
		{
			foreach (var co in running.ToArray())
				if (match(co)) { co.finished = true; Forget(co); }
		}

		static void Forget(Coroutine co)
		{
			running.Remove(co);
			waits.Remove(co);
			yieldFrame.Remove(co);
		}

		// Runs the routine until it yields something that is not yet over.
		static void Advance(Coroutine co)
		{
			while (!co.finished)
			{
				bool more;
				try { more = co.routine.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e, co.owner);
					more = false;
				}
				if (co.finished) return;
				if (!more) { Finish(co); return; }
				if (!Suspend(co, co.routine.Current)) return;
			}
		}

		// Records what the coroutine waits on; returns true when it may go on at once.
		static bool Suspend(Coroutine co, object y)
		{
			co.waitingOn = y;
			yieldFrame[co] = Time.frameCount;
			var seconds = y as WaitForSeconds;
			if (seconds != null) { co.resumeAt = Time.timeD + seconds.seconds; waits[co] = Wait.Seconds; return false; }
			if (y is WaitForFixedUpdate) { waits[co] = Wait.Fixed; return false; }
			if (y is WaitForEndOfFrame) { waits[co] = Wait.EndOfFrame; return false; }
			var custom = y as CustomYieldInstruction;
			if (custom != null) { waits[co] = Wait.Custom; return !custom.keepWaiting; }
			var op = y as AsyncOperation;
			if (op != null) { waits[co] = Wait.Async; return op.isDone; }
			var nested = y as IEnumerator;
			if (nested != null)
			{
				y = new Coroutine { owner = co.owner, routine = nested };
				co.waitingOn = y;
				running.Add((Coroutine)y);
				Advance((Coroutine)y);
			}
			var other = y as Coroutine;
			if (other != null)
			{
				waits[co] = Wait.Routine;
				if (other.finished) return true;
				if (other.waiters == null) other.waiters = new List<Coroutine>();
				other.waiters.Add(co);
				return false;
			}
			waits[co] = Wait.Frame;
			return false;
		}

		static void Finish(Coroutine co)
		{
			co.finished = true;
			Forget(co);
			if (co.waiters == null) return;
			var waiters = co.waiters;
			co.waiters = null;
			foreach (var w in waiters)
				if (!w.finished && w.waitingOn == co) Advance(w);
		}

		static void Resume(Predicate<Coroutine> ready, params Wait[] kinds)
		{
			foreach (var co in running.ToArray())
			{
				Wait w;
				if (co.finished || !waits.TryGetValue(co, out w) || Array.IndexOf(kinds, w) < 0) continue;
				if (ready(co)) Advance(co);
			}
		}

		static bool LaterFrame(Coroutine co)
		{
			int f;
			return !yieldFrame.TryGetValue(co, out f) || Time.frameCount > f;
		}

		internal static void FixedPhase() { Resume(co => true, Wait.Fixed); }
		internal static void EndOfFramePhase() { Resume(co => true, Wait.EndOfFrame); }
		internal static void UpdatePhase()
		{
			Resume(co =>
			{
				if (!LaterFrame(co)) return false;
				switch (waits[co])
				{
					case Wait.Seconds: return Time.timeD + 1e-7 >= co.resumeAt;
					case Wait.Custom: return !((CustomYieldInstruction)co.waitingOn).keepWaiting;
					case Wait.Async: return ((AsyncOperation)co.waitingOn).isDone;
					default: return true;
				}
			}, Wait.Frame, Wait.Seconds, Wait.Custom, Wait.Async);
		}
	}
}
