// Stand-in for Unity's SpriteRenderer: a Renderer that keeps its sprite and tint colour.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
