// Stand-in for Unity's Material: keeps its shader and its float, colour, vector and texture properties by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			foreach (var p in source.floats) floats[p.Key] = p.Value;
			foreach (var p in source.colors) colors[p.Key] = p.Value;
			foreach (var p in source.vectors) vectors[p.Key] = p.Value;
			foreach (var p in source.textures) textures[p.Key] = p.Value;
		}

		// The per-renderer copy Renderer.material(s) makes, of the same kind as this one.
		internal virtual Material CloneForRenderer() { return new Material(this) { name = name + " (Instance)" }; }

		public Shader shader;

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		/// <summary>
		/// True here only for names set through this material's setters or copied from another
		/// material, whereas Unity asks whether the shader declares the property, set or not.
		/// </summary>
		public bool HasProperty(string name)
		{
			return floats.ContainsKey(name) || colors.ContainsKey(name) || vectors.ContainsKey(name) || textures.ContainsKey(name);
		}

		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetFloat(int nameID, float value) { SetFloat(Shader.PropertyName(nameID), value); }

		public void SetColor(string name, Color value) { colors[name] = value; }
		public void SetColor(int nameID, Color value) { SetColor(Shader.PropertyName(nameID), value); }
		public Color GetColor(string name) { Color v; return colors.TryGetValue(name, out v) ? v : default(Color); }

		public void SetVector(string name, Vector4 value) { vectors[name] = value; }

		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public void SetTexture(int nameID, Texture value) { SetTexture(Shader.PropertyName(nameID), value); }
		public Texture GetTexture(string name) { Texture v; return textures.TryGetValue(name, out v) ? v : null; }
	}
}
