// Stand-in for Unity's legacy AnimationState: keeps name, speed and time.
namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
	}
}
