// Stand-in for Unity's Texture2D: keeps its pixels, so GetPixel returns what SetPixel stored (coordinates clamp to the edge).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		Color[] pixels = new Color[0];

		public Texture2D() { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			m_Width = width;
			m_Height = height;
			pixels = new Color[width * height];
		}

		public Color GetPixel(int x, int y)
		{
			if (m_Width <= 0 || m_Height <= 0) return default(Color);
			x = x < 0 ? 0 : x >= m_Width ? m_Width - 1 : x;
			y = y < 0 ? 0 : y >= m_Height ? m_Height - 1 : y;
			return pixels[y * m_Width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x < 0 || y < 0 || x >= m_Width || y >= m_Height) return;
			pixels[y * m_Width + x] = color;
		}

		// The pixels kept above are what the texture shows; there is no GPU copy to update.
		public void Apply() { }
	}
}
