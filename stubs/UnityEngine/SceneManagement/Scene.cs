// Stand-in for Unity's Scene: a handle to a loaded scene (name, root objects).
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly int handleValue;
		internal Scene(int handle) { handleValue = handle; }

		public string name { get { var s = SceneManager.Info(handleValue); return s != null ? s.name : null; } }

		/// <summary>
		/// Unity throws for a scene that is not loaded; this stub does not check.
		/// </summary>
		public GameObject[] GetRootGameObjects()
		{
			var list = new List<GameObject>();
			foreach (var g in EngineLoop.SceneObjects())
				if (g.sceneHandle == handleValue && g.transform.parent == null) list.Add(g);
			return list.ToArray();
		}

		public static bool operator ==(Scene a, Scene b) { return a.handleValue == b.handleValue; }
		public static bool operator !=(Scene a, Scene b) { return a.handleValue != b.handleValue; }
		public override bool Equals(object other) { return other is Scene && ((Scene)other).handleValue == handleValue; }
		public override int GetHashCode() { return handleValue; }
	}
}
