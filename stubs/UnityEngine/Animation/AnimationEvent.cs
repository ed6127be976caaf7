// Stand-in for Unity's AnimationEvent: a named call at a time of an AnimationClip.
namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
		public float floatParameter;
		public int intParameter;
	}
}
