// Stand-in for Unity's SceneManager: loads scenes by name/build index at the end of the frame; the host's
// sceneBuilder creates each scene's root objects (scene files are not written).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Host side: scene names by build index, and the callback that creates a scene's objects.
		public static List<string> buildScenes = new List<string>();
		public static Action<string> sceneBuilder;

		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;
		public static event Action<Scene, Scene> activeSceneChanged;

		internal class SceneInfo
		{
			public string name;
			public bool loaded;
		}
		class Request
		{
			public string name;
			public LoadSceneMode mode;
			public AsyncOperation op;
		}

		internal const int DontDestroyHandle = -1;
		static readonly Dictionary<int, SceneInfo> scenes = new Dictionary<int, SceneInfo>();
		static readonly List<Request> pending = new List<Request>();
		static int activeHandle, loadingHandle, nextHandle;

		static SceneManager() { Reset(); }

		internal static void Reset()
		{
			scenes.Clear();
			pending.Clear();
			scenes[DontDestroyHandle] = new SceneInfo { name = "DontDestroyOnLoad", loaded = true };
			// The scene present at start has an empty name here, where Unity's first scene carries
			// its own name.
			scenes[1] = new SceneInfo { name = "", loaded = true };
			activeHandle = 1;
			nextHandle = 2;
			loadingHandle = 0;
		}

		internal static SceneInfo Info(int handle)
		{
			SceneInfo s;
			return scenes.TryGetValue(handle, out s) ? s : null;
		}
		internal static int creationHandle { get { return loadingHandle != 0 ? loadingHandle : activeHandle; } }

		public static Scene GetActiveScene() { return new Scene(activeHandle); }

		public static void LoadScene(string sceneName) { Enqueue(sceneName, false); }
		/// <summary>
		/// An index outside buildScenes becomes a name such as "#7", which Enqueue rejects with its
		/// missing-scene message unless the host listed that name, rather than giving Unity's
		/// invalid build index error.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex) { Enqueue(sceneBuildIndex >= 0 && sceneBuildIndex < buildScenes.Count ? buildScenes[sceneBuildIndex] : "#" + sceneBuildIndex, false); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return Enqueue(sceneName, true); }

		static AsyncOperation Enqueue(string name, bool async)
		{
			if (!buildScenes.Contains(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return null;
			}
			var r = new Request { name = name, mode = LoadSceneMode.Single, op = async ? new AsyncOperation() : null };
			pending.Add(r);
			return r.op;
		}

		// Called by EngineLoop at the end of each frame: carries out the loads asked for before it.
		internal static void ProcessPending()
		{
			var requests = pending.ToArray();
			foreach (var r in requests)
			{
				if (r.op != null && !r.op.allowSceneActivation) return;
				pending.Remove(r);
				Load(r);
			}
		}

		static void Load(Request r)
		{
			var old = GetActiveScene();
			if (r.mode == LoadSceneMode.Single)
			{
				foreach (var kv in new List<KeyValuePair<int, SceneInfo>>(scenes))
				{
					if (kv.Key == DontDestroyHandle || !kv.Value.loaded) continue;
					foreach (var root in new Scene(kv.Key).GetRootGameObjects()) EngineLoop.DestroyNow(root);
					kv.Value.loaded = false;
					if (sceneUnloaded != null) sceneUnloaded(new Scene(kv.Key));
				}
			}
			int handle = nextHandle++;
			scenes[handle] = new SceneInfo { name = r.name, loaded = true };
			if (r.mode == LoadSceneMode.Single) activeHandle = handle;
			loadingHandle = handle;
			Lifecycle.suspended++;
			try
			{
				if (sceneBuilder != null) sceneBuilder(r.name);
			}
			catch (Exception e) { Debug.LogException(e); }
			finally
			{
				Lifecycle.suspended--;
				loadingHandle = 0;
			}
			var scene = new Scene(handle);
			// Objects the builder kept (DontDestroyOnLoad: the singletons the scene's scripts look up) wake first.
			foreach (var root in new Scene(DontDestroyHandle).GetRootGameObjects()) Lifecycle.AwakenTree(root);
			foreach (var root in scene.GetRootGameObjects()) Lifecycle.AwakenTree(root);
			if (r.mode == LoadSceneMode.Single && activeSceneChanged != null) activeSceneChanged(old, scene);
			if (sceneLoaded != null) sceneLoaded(scene, r.mode);
			if (!RuntimeInitialize.done) RuntimeInitialize.Run();
			if (r.op != null) r.op.Complete();
		}
	}
}
