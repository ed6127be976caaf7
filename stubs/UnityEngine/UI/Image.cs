// Stand-in for Unity UI's Image: keeps its sprite (and colour, from Graphic).
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		public Sprite sprite;
	}
}
