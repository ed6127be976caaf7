// Stand-in for Unity's legacy GUIText: keeps its text and colour.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}
