// Stand-in for Unity's message dispatch: finds Awake/OnEnable/Update/... by reflection (cached per type), and
// runs activation, deactivation and destruction in Unity's order. A callback's exception is logged, not thrown.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		internal static int suspended;
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> cache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		// The parameterless method of this name on the class or a base class below MonoBehaviour/ScriptableObject.
		internal static MethodInfo Find(Type type, string name)
		{
			Dictionary<string, MethodInfo> methods;
			if (!cache.TryGetValue(type, out methods)) cache[type] = methods = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (methods.TryGetValue(name, out m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
				foreach (var candidate in t.GetMethods(Flags))
					if (candidate.Name == name && candidate.GetParameters().Length == 0 && !candidate.ContainsGenericParameters) { m = candidate; break; }
			methods[name] = m;
			return m;
		}

		static readonly string[] frameMessages = { "FixedUpdate", "Update", "LateUpdate" };

		// The script's FixedUpdate/Update/LateUpdate as a delegate, made once per script.
		internal static Action FrameCall(MonoBehaviour b, int message)
		{
			if (b.frameCalls == null)
			{
				b.frameCalls = new Action[frameMessages.Length];
				for (int i = 0; i < frameMessages.Length; i++)
				{
					var m = Find(b.GetType(), frameMessages[i]);
					if (m != null && m.ReturnType == typeof(void)) b.frameCalls[i] = (Action)Delegate.CreateDelegate(typeof(Action), b, m);
					else if (m != null) { var mm = m; b.frameCalls[i] = () => mm.Invoke(b, null); }
				}
			}
			return b.frameCalls[message];
		}

		internal static object Call(Object target, string message)
		{
			var m = Find(target.GetType(), message);
			return m == null ? null : Invoke(m, target, null);
		}

		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, target as Object); }
			catch (Exception e) { Debug.LogException(e, target as Object); }
			return null;
		}

		static bool IsScript(Component c) { return c is MonoBehaviour; }

		// Awake, then OnEnable if the behaviour is enabled (the object is active in the hierarchy).
		internal static void Awaken(Component c)
		{
			if (suspended > 0 || c.awoken || c.destroyed) return;
			c.awoken = true;
			if (!IsScript(c)) return;
			Call(c, "Awake");
			var b = (Behaviour)c;
			if (!c.destroyed && b.enabledFlag && c.go.activeInHierarchy) Call(c, "OnEnable");
		}

		internal static void AwakenAsset(ScriptableObject so)
		{
			Call(so, "Awake");
			if (!so.destroyed) Call(so, "OnEnable");
		}

		internal static List<GameObject> Subtree(GameObject root)
		{
			var list = new List<GameObject>();
			AddSubtree(root, list);
			return list;
		}
		static void AddSubtree(GameObject g, List<GameObject> list)
		{
			list.Add(g);
			foreach (var c in g.transform.children.ToArray()) AddSubtree(c.gameObject, list);
		}

		// Awake/OnEnable for each component of the active part of the tree that has not had them.
		internal static void AwakenTree(GameObject root)
		{
			foreach (var g in Subtree(root))
				if (g.activeInHierarchy)
					foreach (var c in g.components.ToArray()) Awaken(c);
		}

		// Called after g's own active flag or parent changed; wasActive is its activeInHierarchy before.
		internal static void ActiveChanged(GameObject g, bool wasActive)
		{
			if (suspended > 0 || g.destroyed) return;
			bool now = g.activeInHierarchy;
			if (now == wasActive) return;
			if (now) Activate(g);
			else Deactivate(g, true);
		}

		static void Activate(GameObject g)
		{
			if (!g.activeFlag || g.destroyed) return;
			foreach (var c in g.components.ToArray())
			{
				if (!c.awoken) Awaken(c);
				else if (IsScript(c) && ((Behaviour)c).enabledFlag && !c.destroyed) Call(c, "OnEnable");
			}
			foreach (var child in g.transform.children.ToArray()) Activate(child.gameObject);
		}

		static void Deactivate(GameObject g, bool root)
		{
			if ((!root && !g.activeFlag) || g.destroyed) return;
			foreach (var c in g.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null || !b.awoken || b.destroyed) continue;
				if (b.enabledFlag) Call(b, "OnDisable");
				Scheduler.StopAll(b);
			}
			foreach (var child in g.transform.children.ToArray()) Deactivate(child.gameObject, false);
		}

		internal static void Destroy(Object o)
		{
			if (o.destroyed) return;
			var g = o as GameObject;
			if (g != null) { DestroyGameObject(g); return; }
			var c = o as Component;
			if (c != null)
			{
				if (c is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
				bool active = c.go.activeInHierarchy;
				DisableAndDestroy(c, active);
				c.go.components.Remove(c);
				return;
			}
			var so = o as ScriptableObject;
			if (so != null)
			{
				Call(so, "OnDisable");
				Call(so, "OnDestroy");
			}
			o.destroyed = true;
		}

		static void DisableAndDestroy(Component c, bool active)
		{
			var b = c as MonoBehaviour;
			if (b != null && b.awoken)
			{
				if (active && b.enabledFlag) Call(b, "OnDisable");
				Call(b, "OnDestroy");
			}
			c.destroyed = true;
			if (b != null)
			{
				Scheduler.StopAll(b);
				Scheduler.CancelInvoke(b, null);
			}
		}

		static void DestroyGameObject(GameObject g)
		{
			var tree = Subtree(g);
			if (g.activeInHierarchy) Deactivate(g, true);
			var dead = new HashSet<GameObject>();
			foreach (var x in tree)
			{
				foreach (var c in x.components.ToArray())
				{
					var b = c as MonoBehaviour;
					if (b != null && b.awoken && !b.destroyed) Call(b, "OnDestroy");
					c.destroyed = true;
					if (b != null)
					{
						Scheduler.StopAll(b);
						Scheduler.CancelInvoke(b, null);
					}
				}
				dead.Add(x);
			}
			foreach (var x in tree) x.destroyed = true;
			var p = g.transform.parentTr;
			if (p != null && !dead.Contains(p.gameObject)) p.children.Remove(g.transform);
		}

		internal static void SetScene(GameObject g, int handle)
		{
			foreach (var x in Subtree(g)) x.sceneHandle = handle;
		}

		// Calls every method of this name taking no argument or one (given null) on g's scripts.
		internal static bool Send(GameObject g, string name)
		{
			bool found = false;
			foreach (var c in g.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					MethodInfo hit = null;
					foreach (var m in t.GetMethods(Flags))
					{
						if (m.Name != name || m.ContainsGenericParameters) continue;
						int n = m.GetParameters().Length;
						if (n == 0 || n == 1) { hit = m; break; }
					}
					if (hit == null) continue;
					found = true;
					Invoke(hit, c, hit.GetParameters().Length == 0 ? null : new object[] { null });
					break;
				}
			}
			return found;
		}

		// GameObject.Find with a path: the names from the end of the path match the transform and its parents.
		internal static bool PathMatches(Transform t, string path)
		{
			bool rooted = path.StartsWith("/");
			var parts = path.Trim('/').Split('/');
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				if (t == null || t.name != parts[i]) return false;
				t = t.parentTr;
			}
			return !rooted || t == null;
		}
	}
}
