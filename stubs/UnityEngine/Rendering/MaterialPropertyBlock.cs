// Stand-in for Unity's MaterialPropertyBlock: per-renderer float overrides kept by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MaterialPropertyBlock
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public void Clear() { floats.Clear(); }
	}
}
