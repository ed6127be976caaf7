// Stand-in for Unity's AnimationClip: an asset that keeps its name, length (1 s unless the data says otherwise), frame rate, wrap mode and events.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		// Fields, so that data assets and Instantiate carry them.
		public float length = 1f;
		public float frameRate = 60f;
		public WrapMode wrapMode;
		public AnimationEvent[] events = new AnimationEvent[0];

		public AnimationClip() { }
	}
}
