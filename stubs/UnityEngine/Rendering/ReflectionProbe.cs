// Stand-in for Unity's ReflectionProbe: RenderProbe hands out a new render id each time; nothing is rendered.
namespace UnityEngine
{
	public class ReflectionProbe : Behaviour
	{
		static int lastRenderId;

		public int RenderProbe() { return ++lastRenderId; }
	}
}
