// Stand-in for Unity's legacy AnimationState: the game only holds references to it.
namespace UnityEngine
{
	public class AnimationState
	{
	}
}
