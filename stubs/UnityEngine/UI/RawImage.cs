// Stand-in for Unity UI's RawImage: keeps its texture (and colour, from Graphic).
namespace UnityEngine.UI
{
	public class RawImage : MaskableGraphic
	{
		public Texture texture;
	}
}
