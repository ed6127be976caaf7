// Stand-in for Unity's legacy ProceduralMaterial (Substance): a Material that also keeps procedural float and colour inputs.
using System.Collections.Generic;

namespace UnityEngine
{
	public class ProceduralMaterial : Material
	{
		readonly Dictionary<string, float> proceduralFloats = new Dictionary<string, float>();
		readonly Dictionary<string, Color> proceduralColors = new Dictionary<string, Color>();

		public ProceduralMaterial() { }
		public ProceduralMaterial(ProceduralMaterial source) : base(source)
		{
			foreach (var p in source.proceduralFloats) proceduralFloats[p.Key] = p.Value;
			foreach (var p in source.proceduralColors) proceduralColors[p.Key] = p.Value;
		}

		internal override Material CloneForRenderer() { return new ProceduralMaterial(this) { name = name + " (Instance)" }; }

		public bool HasProceduralProperty(string inputName)
		{
			return proceduralFloats.ContainsKey(inputName) || proceduralColors.ContainsKey(inputName);
		}

		public void SetProceduralFloat(string inputName, float value) { proceduralFloats[inputName] = value; }
		public float GetProceduralFloat(string inputName) { float v; return proceduralFloats.TryGetValue(inputName, out v) ? v : 0f; }
		public void SetProceduralColor(string inputName, Color value) { proceduralColors[inputName] = value; }

		// Textures are not generated here; the inputs set above are what the material keeps.
		public void RebuildTextures() { }
		public void ClearCache() { }
	}
}
