// Stand-in for Unity's GUIStyle: a named style that keeps its text alignment.
namespace UnityEngine
{
	[System.Serializable]
	public class GUIStyle
	{
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			alignment = other.alignment;
		}

		public string name = "";
		public TextAnchor alignment;
	}
}
