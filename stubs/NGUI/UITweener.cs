// Stand-in for NGUI's UITweener: while enabled, moves its factor from 0 to 1 (or back) over duration of real time, samples the
// subclass, then disables itself and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float factor;
	bool reverse;

	protected void Update()
	{
		float step = duration > 0f ? Time.unscaledDeltaTime / duration : 1f;
		factor = Mathf.Clamp01(factor + (reverse ? -step : step));
		OnUpdate(factor);
		if (factor == (reverse ? 0f : 1f))
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	protected abstract void OnUpdate(float sampleFactor);

	public void PlayForward()
	{
		reverse = false;
		enabled = true;
	}

	public void PlayReverse()
	{
		reverse = true;
		enabled = true;
	}

	// Back to the start of the current direction: factor 0 going forward, 1 going in reverse.
	public void ResetToBeginning()
	{
		factor = reverse ? 1f : 0f;
		OnUpdate(factor);
	}
}
