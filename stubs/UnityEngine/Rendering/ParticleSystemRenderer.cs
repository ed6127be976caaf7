// Stand-in for Unity's ParticleSystemRenderer: a Renderer (materials, enabled) for a ParticleSystem.
namespace UnityEngine
{
	public class ParticleSystemRenderer : Renderer
	{
	}
}
