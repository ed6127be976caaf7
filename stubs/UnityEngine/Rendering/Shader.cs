// Stand-in for Unity's Shader: a named asset; Find gives the one shader of that name, PropertyToID numbers property names.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shadersByName = new Dictionary<string, Shader>();
		static readonly Dictionary<string, int> propertyIds = new Dictionary<string, int>();
		static readonly List<string> propertyNames = new List<string>();

		public bool isSupported { get { return true; } }

		public static Shader Find(string name)
		{
			if (name == null) return null;
			lock (shadersByName)
			{
				Shader shader;
				if (!shadersByName.TryGetValue(name, out shader) || !shader)
				{
					shader = new Shader { name = name };
					shadersByName[name] = shader;
				}
				return shader;
			}
		}

		public static int PropertyToID(string name)
		{
			lock (propertyIds)
			{
				int id;
				if (!propertyIds.TryGetValue(name, out id))
				{
					id = propertyNames.Count;
					propertyNames.Add(name);
					propertyIds[name] = id;
				}
				return id;
			}
		}

		internal static string PropertyName(int id)
		{
			lock (propertyIds) return id >= 0 && id < propertyNames.Count ? propertyNames[id] : "#" + id;
		}

		// Nothing is compiled here, so there is nothing to warm up.
		public static void WarmupAllShaders() { }
	}
}
