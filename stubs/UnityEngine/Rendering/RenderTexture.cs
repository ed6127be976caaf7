// Stand-in for Unity's RenderTexture: a render target that knows its size; nothing is drawn into it here.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture() { }
		public RenderTexture(int width, int height, int depth)
		{
			m_Width = width;
			m_Height = height;
		}
	}
}
