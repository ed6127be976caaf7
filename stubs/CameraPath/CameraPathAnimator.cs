// Stand-in for the Camera Path asset's CameraPathAnimator (with the UFE hook InitializeUFE): Play runs the animation for animationTime seconds of game time, raising AnimationStartedEvent at the start and AnimationFinishedEvent at the end; Stop ends it without the finished event. The camera is not moved (the path's points are scene data).
using System;
using UnityEngine;

public class CameraPathAnimator : MonoBehaviour
{
	public enum orientationModes
	{
		custom,
		target,
	}

	public orientationModes orientationMode;
	public Transform orientationTarget;
	public Transform animationObject;
	public float animationTime = 3f;
	bool isPlaying;
	float percentage;

	public event Action AnimationStartedEvent;
	public event Action AnimationFinishedEvent;

	public void InitializeUFE(UFE ufe)
	{
	}

	public void Play()
	{
		isPlaying = true;
		percentage = 0;
		if (AnimationStartedEvent != null)
			AnimationStartedEvent();
	}

	public void Stop()
	{
		isPlaying = false;
	}

	void Update()
	{
		if (!isPlaying)
			return;
		percentage = animationTime > 0 ? Mathf.Min(1, percentage + Time.deltaTime / animationTime) : 1;
		if (percentage < 1)
			return;
		isPlaying = false;
		if (AnimationFinishedEvent != null)
			AnimationFinishedEvent();
	}
}
