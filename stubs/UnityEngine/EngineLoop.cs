// Stand-in for Unity's player loop (the host's handle): runs frames in Unity's order and keeps the live objects.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static bool quitRequestedFlag;
		static bool quitSent;
		static readonly List<GameObject> gameObjects = new List<GameObject>();
		static readonly List<Component> components = new List<Component>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<ScriptableObject> assets = new List<ScriptableObject>();
		static readonly List<KeyValuePair<Object, double>> pendingDestroy = new List<KeyValuePair<Object, double>>();

		public static bool quitRequested { get { return quitRequestedFlag; } }

		// A host that runs the game inside its own process, as Unity's editor does (the tests), sets this:
		// Application.isEditor then answers true, and the game leaves the process alive where a build ends it.
		public static bool hostIsEditor;

		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++) Step();
		}

		public static void Step()
		{
			Time.frames++;
			// Every frame advances by the fixed Time.step, unlike Unity, where a frame's delta is
			// the measured elapsed time.
			Time.frameUnscaledDelta = Time.step;
			Time.frameDelta = Time.step * Time.timeScale;
			Time.unscaledTimeD += Time.step;
			Time.timeD += Time.frameDelta;
			Input.NewFrame();
			Networking.LoopbackTransport.Update();

			RunStarts();
			while (Time.fixedDeltaTime > 0f && Time.fixedTimeD + Time.fixedDeltaTime <= Time.timeD + 1e-7)
			{
				Time.fixedTimeD += Time.fixedDeltaTime;
				Time.inFixedStep = true;
				try
				{
					CallAll(0);
					Scheduler.FixedPhase();
				}
				finally { Time.inFixedStep = false; }
			}
			RunStarts();
			CallAll(1);
			Scheduler.InvokePhase();
			Scheduler.UpdatePhase();
			CallAll(2);
			Scheduler.EndOfFramePhase();
			RunDestroys();
			SceneManager.ProcessPending();
			if (quitRequestedFlag && !quitSent)
			{
				quitSent = true;
				foreach (var b in behaviours.ToArray()) if (b.awoken && !b.destroyed) Lifecycle.Call(b, "OnApplicationQuit");
			}
			Sweep();
		}

		static void RunStarts()
		{
			if (pendingStart.Count == 0) return;
			foreach (var b in pendingStart.ToArray())
			{
				if (b.destroyed) { pendingStart.Remove(b); continue; }
				if (!b.awoken || !b.enabledFlag || !b.go.activeInHierarchy) continue;
				pendingStart.Remove(b);
				b.started = true;
				var routine = Lifecycle.Call(b, "Start") as System.Collections.IEnumerator;
				if (routine != null) b.StartCoroutine(routine);
			}
		}

		// 0 FixedUpdate, 1 Update, 2 LateUpdate on every started, enabled and active script.
		static void CallAll(int message)
		{
			foreach (var b in behaviours.ToArray())
			{
				if (!b.started || b.destroyed || !b.enabledFlag || !b.go.activeInHierarchy) continue;
				var call = Lifecycle.FrameCall(b, message);
				if (call == null) continue;
				try { call(); }
				catch (Exception e) { Debug.LogException(e, b); }
			}
		}

		static void RunDestroys()
		{
			if (pendingDestroy.Count == 0) return;
			foreach (var p in pendingDestroy.ToArray())
			{
				if (p.Value > Time.timeD + 1e-7) continue;
				pendingDestroy.Remove(p);
				if (!p.Key.destroyed) Lifecycle.Destroy(p.Key);
			}
		}

		static void Sweep()
		{
			gameObjects.RemoveAll(g => g.destroyed);
			components.RemoveAll(c => c.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			assets.RemoveAll(a => a.destroyed);
		}

		public static void Reset()
		{
			Lifecycle.suspended = 0;
			Networking.LoopbackTransport.Reset();
			// An OnDestroy may make new objects (a singleton asked for again); they go too, a few rounds at most.
			for (int round = 0; round < 4; round++)
			{
				var roots = gameObjects.FindAll(g => !g.destroyed && g.transform.parent == null);
				if (roots.Count == 0) break;
				foreach (var g in roots) Lifecycle.Destroy(g);
			}
			foreach (var a in assets.ToArray()) if (!a.destroyed) Lifecycle.Destroy(a);
			gameObjects.Clear();
			components.Clear();
			behaviours.Clear();
			pendingStart.Clear();
			assets.Clear();
			pendingDestroy.Clear();
			Scheduler.Reset();
			AssetReader.ClearCache();
			SceneManager.Reset();
			Input.Reset();
			Time.Reset();
			PlayerPrefs.ClearCache();
			Application.ResetEvents();
			RuntimeInitialize.done = false;
			Screen.Reset();
			QualitySettings.Reset();
			RenderSettings.Reset();
			quitRequestedFlag = quitSent = false;
		}

		internal static void Register(GameObject g) { gameObjects.Add(g); }
		internal static void RegisterComponent(Component c)
		{
			components.Add(c);
			var b = c as MonoBehaviour;
			if (b != null) { behaviours.Add(b); pendingStart.Add(b); }
		}
		internal static void RegisterAsset(ScriptableObject so) { assets.Add(so); }

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (var g in gameObjects.ToArray()) if (!g.destroyed && g.sceneHandle != 0) yield return g;
		}

		internal static IEnumerable<Object> LiveObjects(Type type)
		{
			if (type.IsAssignableFrom(typeof(GameObject)))
				foreach (var g in gameObjects) if (!g.destroyed && g.sceneHandle != 0 && g.activeInHierarchy) yield return g;
			foreach (var c in components)
				if (!c.destroyed && type.IsInstanceOfType(c) && c.go.sceneHandle != 0 && c.go.activeInHierarchy) yield return c;
			if (!typeof(Component).IsAssignableFrom(type))
				foreach (var a in assets) if (!a.destroyed && type.IsInstanceOfType(a)) yield return a;
		}

		internal static void ScheduleDestroy(Object o, float delay) { pendingDestroy.Add(new KeyValuePair<Object, double>(o, Time.timeD + delay)); }
		internal static void DestroyNow(Object o) { Lifecycle.Destroy(o); }

		internal static void MarkDontDestroy(Object target)
		{
			var c = target as Component;
			var g = c != null ? c.gameObject : target as GameObject;
			// The whole root and its subtree move to the kept scene even when given a child,
			// unlike Unity, which logs a warning for an object that is not a root.
			if (g != null) Lifecycle.SetScene(g.transform.root.gameObject, SceneManager.DontDestroyHandle);
		}
	}
}
