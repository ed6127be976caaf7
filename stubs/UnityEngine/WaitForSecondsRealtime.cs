// Stand-in for Unity's WaitForSecondsRealtime: waits this many seconds of (simulated) real time.
namespace UnityEngine
{
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float waitUntil;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; waitUntil = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < waitUntil; } }
	}
}
