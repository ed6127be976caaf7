// Stand-in for Unity's GameObject: holds components, active state, tag and layer; creates and finds objects.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		internal bool isAsset;
		internal bool building;
		internal int sceneHandle;
		string tagName = "Untagged";
		Transform tr;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			objName = name;
			isAsset = asset;
			tr = new Transform();
			tr.go = this;
			tr.awoken = true;
			components.Add(tr);
			sceneHandle = asset ? 0 : SceneManager.creationHandle;
			EngineLoop.Register(this);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public Scene scene { get { return new Scene(sceneHandle); } }
		/// <summary>
		/// Any string is accepted here, unlike Unity, which throws when the tag is not defined in
		/// the project's tag list.
		/// </summary>
		public string tag { get { return tagName; } set { tagName = value; } }
		/// <summary>
		/// Any int is kept here, unlike Unity, which logs an error for a layer outside 0 to 31.
		/// </summary>
		public int layer { get; set; }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeFlag) return false;
				var p = tr.parent;
				return p == null ? !isAsset && !building : p.gameObject.activeInHierarchy;
			}
		}
		public bool isStatic { get; set; }

		public bool CompareTag(string tag) { return tagName == tag; }

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			bool was = activeInHierarchy;
			activeFlag = value;
			Lifecycle.ActiveChanged(this, was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) return tr;
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.go = this;
			components.Add(c);
			EngineLoop.RegisterComponent(c);
			if (activeInHierarchy) Lifecycle.Awaken(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in components) if (c is T) return (T)(object)c;
			return default(T);
		}
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (var c in components) if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			var all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<Component>();
			Collect(this, typeof(T), includeInactive, list);
			var result = new T[list.Count];
			for (int i = 0; i < list.Count; i++) result[i] = (T)(object)list[i];
			return result;
		}
		static void Collect(GameObject g, Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !g.activeInHierarchy) return;
			foreach (var c in g.components) if (type.IsInstanceOfType(c)) list.Add(c);
			foreach (Transform child in g.tr) Collect(child.gameObject, type, includeInactive, list);
		}

		public T GetComponentInParent<T>()
		{
			var all = GetComponentsInParent<T>(false);
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			var list = new List<T>();
			for (var t = tr; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
			return list.ToArray();
		}

		public void SendMessage(string methodName)
		{
			if (!Lifecycle.Send(this, methodName)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (var g in EngineLoop.SceneObjects())
			{
				if (!g.activeInHierarchy) continue;
				if (name.IndexOf('/') < 0) { if (g.name == name) return g; }
				else if (Lifecycle.PathMatches(g.tr, name)) return g;
			}
			return null;
		}
		/// <summary>
		/// An undefined tag gives null here, and an empty array from FindGameObjectsWithTag, unlike
		/// Unity, which throws for a tag that does not exist.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (var g in EngineLoop.SceneObjects()) if (g.activeInHierarchy && g.tagName == tag) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (var g in EngineLoop.SceneObjects()) if (g.activeInHierarchy && g.tagName == tag) list.Add(g);
			return list.ToArray();
		}
	}
}
