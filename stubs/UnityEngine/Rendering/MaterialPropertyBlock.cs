// Stand-in for Unity's MaterialPropertyBlock: per-renderer float overrides kept by name.
using System.Collections.Generic;

namespace UnityEngine
{
	[System.Serializable]
	public class MaterialPropertyBlock
	{
		internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetFloat(int nameID, float value) { SetFloat(Shader.PropertyName(nameID), value); }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
		public float GetFloat(int nameID) { return GetFloat(Shader.PropertyName(nameID)); }
		public void Clear() { floats.Clear(); }

		internal void CopyTo(MaterialPropertyBlock target)
		{
			target.floats.Clear();
			foreach (var p in floats) target.floats[p.Key] = p.Value;
		}
	}
}
