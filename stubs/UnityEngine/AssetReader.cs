// Stand-in for Unity's asset loading: reads Resources JSON onto the fields Unity serializes (Newtonsoft.Json),
// builds prefab templates, and hands out placeholders for missing art. Loaded assets are cached by path.
// Inside a prefab, a string "./Child/Path" (or ".") names an object of that prefab, as the inspector's references do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	internal static class AssetReader
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly JsonSerializer serializer = JsonSerializer.Create(new JsonSerializerSettings
		{
			ContractResolver = new UnityFieldResolver(),
			MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
		});

		static string Root { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"); } }

		internal static void ClearCache() { cache.Clear(); }

		internal static Object Load(string path, Type type)
		{
			Object asset;
			if (!cache.TryGetValue(path, out asset) || asset.destroyed)
			{
				asset = null;
				string file = FindFile(path);
				if (file != null) asset = Read(JObject.Parse(File.ReadAllText(file)), type, LastPart(path), path);
			}
			if (asset != null) return As(asset, type);
			if (type == typeof(Object) || type.IsAbstract || typeof(GameObject).IsAssignableFrom(type)
				|| typeof(ScriptableObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type)) return null;
			// Where Unity's Resources.Load returns null when no asset exists at the path, any
			// concrete type other than a GameObject, ScriptableObject or component gets a new
			// blank instance here instead. It is named after the path's last part and cached under
			// the path and type, so later loads of the same missing path return that same instance
			// until it is destroyed.
			string key = path + "|" + type.FullName;
			if (!cache.TryGetValue(key, out asset) || asset.destroyed)
			{
				asset = (Object)Activator.CreateInstance(type, true);
				asset.objName = LastPart(path);
				cache[key] = asset;
			}
			return asset;
		}

		static Object As(Object asset, Type type)
		{
			if (type.IsInstanceOfType(asset)) return asset;
			var g = asset as GameObject;
			if (g != null && typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
			return null;
		}

		static string LastPart(string path) { return path.Substring(path.LastIndexOf('/') + 1); }

		// Resources paths ignore case, as in Unity.
		static string FindFile(string path)
		{
			string exact = Path.Combine(Root, path + ".json");
			if (File.Exists(exact)) return exact;
			string dir = Root;
			var parts = (path + ".json").Split('/');
			for (int i = 0; i < parts.Length; i++)
			{
				if (!Directory.Exists(dir)) return null;
				string found = null;
				var entries = i == parts.Length - 1 ? Directory.GetFiles(dir) : Directory.GetDirectories(dir);
				foreach (var e in entries)
					if (string.Equals(Path.GetFileName(e), parts[i], StringComparison.OrdinalIgnoreCase)) { found = e; break; }
				if (found == null) return null;
				dir = found;
			}
			return dir;
		}

		// Builds the object a JSON value describes; cachePath is set for a file asset (cached before its fields
		// are read, so assets may refer to each other).
		static Object Read(JObject j, Type type, string defaultName, string cachePath)
		{
			var named = j["$type"] != null ? FindType((string)j["$type"]) : null;
			Type t = named != null && (type.IsAssignableFrom(named) || typeof(Component).IsAssignableFrom(named)) ? named : type;
			if (j["components"] != null || t == typeof(GameObject))
			{
				var g = BuildPrefab(j, defaultName, null, cachePath);
				return g;
			}
			if (typeof(Component).IsAssignableFrom(t))
			{
				if (t.IsAbstract) return null;
				var holder = new GameObject(j["name"] != null ? (string)j["name"] : defaultName, true);
				if (cachePath != null) cache[cachePath] = holder;
				Populate(j, holder.AddComponent(t));
				return holder;
			}
			if (t.IsAbstract || t == typeof(Object)) return null;
			Object o = typeof(ScriptableObject).IsAssignableFrom(t) ? ScriptableObject.NewUnawakened(t) : (Object)Activator.CreateInstance(t, true);
			o.objName = j["name"] != null ? (string)j["name"] : defaultName;
			if (cachePath != null) cache[cachePath] = o;
			Populate(j, o);
			var so = o as ScriptableObject;
			if (so != null) Lifecycle.AwakenAsset(so);
			return o;
		}

		// The prefab whose "./" references are being read: its objects are all built before any component is read.
		static GameObject prefabRoot;

		static GameObject BuildPrefab(JObject j, string defaultName, Transform parent, string cachePath)
		{
			var pending = new List<KeyValuePair<JObject, Component>>();
			var g = BuildTree(j, defaultName, parent, cachePath, pending);
			var outer = prefabRoot;
			prefabRoot = g;
			try { foreach (var p in pending) Populate(p.Key, p.Value); }
			finally { prefabRoot = outer; }
			return g;
		}

		static GameObject BuildTree(JObject j, string defaultName, Transform parent, string cachePath, List<KeyValuePair<JObject, Component>> pending)
		{
			var g = new GameObject(j["name"] != null ? (string)j["name"] : defaultName, true);
			if (cachePath != null) cache[cachePath] = g;
			if (parent != null)
			{
				g.isAsset = false;
				g.transform.parentTr = parent;
				parent.children.Add(g.transform);
			}
			if (j["active"] != null) g.activeFlag = (bool)j["active"];
			if (j["tag"] != null) g.tag = (string)j["tag"];
			if (j["layer"] != null) g.layer = (int)j["layer"];
			if (j["position"] != null) g.transform.localPosition = j["position"].ToObject<Vector3>(serializer);
			var components = j["components"] as JArray;
			if (components != null)
				foreach (JObject cj in components)
				{
					var t = FindType((string)cj["$type"]);
					if (t == null || !typeof(Component).IsAssignableFrom(t)) { Debug.LogWarning("Unknown component type " + cj["$type"] + " in prefab " + g.name); continue; }
					pending.Add(new KeyValuePair<JObject, Component>(cj, g.AddComponent(t)));
				}
			var children = j["children"] as JArray;
			if (children != null)
				foreach (JObject child in children) BuildTree(child, "GameObject", g.transform, null, pending);
			return g;
		}

		// "./A/B" from the prefab root; the object itself, its Transform or its component of the asked type.
		static Object FindInPrefab(string path, Type type)
		{
			Transform t = prefabRoot.transform;
			if (path.Length > 2) t = t.Find(path.Substring(2));
			if (t == null) { Debug.LogWarning("No object " + path + " in prefab " + prefabRoot.name); return null; }
			if (type.IsAssignableFrom(typeof(GameObject))) return t.gameObject;
			if (type.IsAssignableFrom(typeof(Transform))) return t;
			return t.GetComponent(type);
		}

		static void Populate(JObject j, object target)
		{
			var fields = (JObject)j.DeepClone();
			fields.Remove("$type");
			using (var reader = fields.CreateReader()) serializer.Populate(reader, target);
		}

		internal static Type FindType(string name)
		{
			Type t;
			if (name == null) return null;
			if (types.TryGetValue(name, out t)) return t;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				t = asm.GetType(name);
				if (t != null) break;
			}
			if (t == null)
				foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] all;
					try { all = asm.GetTypes(); }
					catch (ReflectionTypeLoadException e) { all = e.Types; }
					foreach (var candidate in all)
						if (candidate != null && candidate.Name == name) { t = candidate; break; }
					if (t != null) break;
				}
			types[name] = t;
			return t;
		}

		// Newtonsoft contracts that read and write the fields Unity serializes (no properties).
		class UnityFieldResolver : DefaultContractResolver
		{
			readonly UnityObjectConverter objectConverter = new UnityObjectConverter();

			protected override JsonContract CreateContract(Type objectType)
			{
				var contract = base.CreateContract(objectType);
				if (typeof(Object).IsAssignableFrom(objectType)) contract.Converter = objectConverter;
				return contract;
			}

			protected override JsonObjectContract CreateObjectContract(Type objectType)
			{
				var contract = base.CreateObjectContract(objectType);
				if (contract.DefaultCreator == null && !objectType.IsAbstract && !objectType.IsInterface)
					contract.DefaultCreator = () => FormatterServices.GetUninitializedObject(objectType);
				if (typeof(ISerializationCallbackReceiver).IsAssignableFrom(objectType))
					contract.OnDeserializedCallbacks.Add((o, context) =>
					{
						try { ((ISerializationCallbackReceiver)o).OnAfterDeserialize(); }
						catch (Exception e) { Debug.LogException(e, o as Object); }
					});
				return contract;
			}

			protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
			{
				var list = new List<JsonProperty>();
				var names = new HashSet<string>();
				foreach (var f in ObjectCopier.SerializedFields(type))
				{
					if (!names.Add(f.Name)) continue;
					var p = CreateProperty(f, memberSerialization);
					p.Readable = true;
					p.Writable = true;
					p.Ignored = false;
					list.Add(p);
				}
				return list;
			}
		}

		// A Unity object field in JSON: a string is a Resources path, an object is a new object built in place.
		class UnityObjectConverter : JsonConverter
		{
			public override bool CanConvert(Type objectType) { return typeof(Object).IsAssignableFrom(objectType); }
			public override bool CanWrite { get { return false; } }
			public override void WriteJson(JsonWriter writer, object value, JsonSerializer s) { throw new NotSupportedException(); }

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer s)
			{
				var token = JToken.Load(reader);
				if (token.Type == JTokenType.String)
				{
					string path = (string)token;
					if (prefabRoot != null && (path == "." || path.StartsWith("./"))) return FindInPrefab(path, objectType);
					return path.Length == 0 ? null : Load(path, objectType);
				}
				var j = token as JObject;
				if (j == null) return null;
				var o = Read(j, objectType, objectType.Name, null);
				return o == null ? null : As(o, objectType);
			}
		}
	}
}
