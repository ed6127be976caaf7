// Stand-in for Unity's RenderTexture: a render target; nothing is drawn into it here.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
	}
}
