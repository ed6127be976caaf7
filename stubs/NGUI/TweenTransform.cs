// Stand-in for NGUI's TweenTransform: moves this transform's position, rotation and scale from one transform's to another's (from this transform's own start when `from` is not set).
using UnityEngine;

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	bool startKept;
	Vector3 startPosition;
	Quaternion startRotation;
	Vector3 startScale;

	protected override void OnUpdate(float sampleFactor, bool isFinished)
	{
		if (to == null) return;
		if (from == null && !startKept)
		{
			startKept = true;
			startPosition = transform.position;
			startRotation = transform.rotation;
			startScale = transform.localScale;
		}
		Vector3 position = from != null ? from.position : startPosition;
		Quaternion rotation = from != null ? from.rotation : startRotation;
		Vector3 scale = from != null ? from.localScale : startScale;
		transform.position = position + (to.position - position) * sampleFactor;
		transform.rotation = Quaternion.Slerp(rotation, to.rotation, sampleFactor);
		transform.localScale = scale + (to.localScale - scale) * sampleFactor;
	}
}
