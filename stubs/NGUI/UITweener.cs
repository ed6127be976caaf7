// Stand-in for NGUI's UITweener: while enabled, moves its factor from 0 to 1 (or back) over duration after delay, samples the subclass, then disables itself and runs onFinished.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;
	public bool ignoreTimeScale = true;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float factor;
	float delayLeft;
	bool started;
	Direction playDirection = Direction.Forward;

	public float tweenFactor
	{
		get { return factor; }
		set { factor = Mathf.Clamp01(value); }
	}

	public Direction direction { get { return playDirection; } }

	protected void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!started)
		{
			started = true;
			delayLeft = delay;
		}
		if (delayLeft > 0f)
		{
			delayLeft -= delta;
			return;
		}
		float step = duration > 0f ? delta / duration : 1f;
		factor += playDirection == Direction.Reverse ? -step : step;
		if (factor >= 1f || factor <= 0f)
		{
			factor = Mathf.Clamp01(factor);
			Sample(factor, true);
			enabled = false;
			EventDelegate.Execute(onFinished);
			return;
		}
		Sample(factor, false);
	}

	public void Sample(float sampleFactor, bool isFinished)
	{
		OnUpdate(Mathf.Clamp01(sampleFactor), isFinished);
	}

	protected abstract void OnUpdate(float sampleFactor, bool isFinished);

	public void Play(bool forward)
	{
		playDirection = forward ? Direction.Forward : Direction.Reverse;
		enabled = true;
	}

	public void PlayForward()
	{
		Play(true);
	}

	public void PlayReverse()
	{
		Play(false);
	}

	// Back to the start of the current direction: factor 0 going forward, 1 going in reverse.
	public void ResetToBeginning()
	{
		started = false;
		factor = playDirection == Direction.Reverse ? 1f : 0f;
		Sample(factor, false);
	}
}
