// Stand-in for Unity's TextMesh: keeps its text and colour.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}
}
