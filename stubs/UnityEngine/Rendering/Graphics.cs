// Stand-in for Unity's Graphics: nothing is drawn here, so Blit leaves the target as it is.
namespace UnityEngine
{
	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
	}
}
