// Stand-in for NGUI's TweenPosition: moves this transform's local position (or world position) from `from` to `to`.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace;

	protected override void OnUpdate(float sampleFactor, bool isFinished)
	{
		Vector3 position = from + (to - from) * sampleFactor;
		if (worldSpace) transform.position = position;
		else transform.localPosition = position;
	}
}
