// Stand-in for Unity's WaitForSecondsRealtime: waits this many seconds of (simulated) real time.
namespace UnityEngine
{
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly float waitUntil;
		public WaitForSecondsRealtime(float time) { waitUntil = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < waitUntil; } }
	}
}
