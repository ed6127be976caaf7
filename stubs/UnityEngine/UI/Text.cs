// Stand-in for Unity UI's Text: keeps its text (and colour, from Graphic).
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		public string text = "";
	}
}
