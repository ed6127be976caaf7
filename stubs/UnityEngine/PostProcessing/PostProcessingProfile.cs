// Stand-in for the Post-processing Stack v1 PostProcessingProfile asset: the antialiasing and bloom settings the game changes.
namespace UnityEngine.PostProcessing
{
	public class PostProcessingProfile : ScriptableObject
	{
		public AntialiasingModel antialiasing = new AntialiasingModel();
		public BloomModel bloom = new BloomModel();
	}
}
