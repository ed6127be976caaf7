// Stand-in for Unity's GUISkin: the set of named styles IMGUI draws with.
namespace UnityEngine
{
	public class GUISkin : ScriptableObject
	{
		public GUIStyle box = new GUIStyle { name = "box" };
		public GUIStyle label = new GUIStyle { name = "label" };

		// Unity matches style names without regard to case.
		public GUIStyle GetStyle(string styleName)
		{
			foreach (var style in new[] { box, label })
				if (string.Equals(style.name, styleName, System.StringComparison.OrdinalIgnoreCase)) return style;
			Debug.LogWarning("Unable to find style '" + styleName + "' in skin '" + name + "'");
			return new GUIStyle();
		}
	}
}
