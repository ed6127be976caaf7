// Stand-in for Unity's Texture: an image asset that knows its size (a blank placeholder when loaded, as art is missing).
namespace UnityEngine
{
	public class Texture : Object
	{
		internal int m_Width;
		internal int m_Height;

		public int width { get { return m_Width; } }
		public int height { get { return m_Height; } }
	}
}
