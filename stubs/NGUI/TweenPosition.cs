// Stand-in for NGUI's TweenPosition: moves this transform's local position from `from` to `to`.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float sampleFactor)
	{
		transform.localPosition = from + (to - from) * sampleFactor;
	}
}
