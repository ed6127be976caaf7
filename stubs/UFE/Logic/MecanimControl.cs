// Stand-in for UFE's MecanimControl: plays the character's clips by name from its AnimationData list on the Animator,
// advances the current clip each fixed step by its speed, wraps looping clips and, when a clip that plays once reaches
// its length, ends it and falls back to the default animation; speeds, clip position and mirror are kept per clip.
using System;
using System.Collections.Generic;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using UnityEngine;

/// <summary>
/// Plays one clip at a time with no cross-fade. Play ends the current clip, restores the clip's
/// speed from originalSpeed and seeks the Animator to a state hashed from the clip name.
/// DoFixedUpdate then advances secondsPlayed itself, running from FixedUpdate unless
/// overrideAnimatorUpdate leaves the call to its owner. A blending time is only stored in
/// transitionDuration, and SetMirror's blending arguments are not read.
/// </summary>
public class MecanimControl : MonoBehaviour, IPrivateSerliazedClass<SerializedDataMecanimControl>
{
	public Animator animator;
	public AnimationData currentAnimationData;
	public bool currentMirror;

	public AnimationData defaultAnimation = new AnimationData();
	public List<AnimationData> animations = new List<AnimationData>();
	public float defaultTransitionDuration = 0.15f;
	public WrapMode defaultWrapMode = WrapMode.Loop;
	public bool overrideAnimatorUpdate;
	public HitboxAnimationPlayer hitboxAnimationPlayer;

	public event Action<AnimationData> OnAnimationBegin;
	public event Action<AnimationData> OnAnimationEnd;

	void Awake()
	{
		if (animator == null) animator = GetComponent<Animator>();
		if (hitboxAnimationPlayer == null) hitboxAnimationPlayer = GetComponent<HitboxAnimationPlayer>();
		if (hitboxAnimationPlayer == null) hitboxAnimationPlayer = gameObject.AddComponent<HitboxAnimationPlayer>();
	}

	void FixedUpdate()
	{
		if (!overrideAnimatorUpdate) DoFixedUpdate();
	}

	public void WriteClassSerializedData(ref SerializedDataMecanimControl data, GameStateCollector collector)
	{
		data.animator = ClassSerializer.Serialize("animator", animator, collector);
		data.currentAnimationData = ClassSerializer.Serialize("currentAnimationData", currentAnimationData, collector);
		data.currentMirror = collector.HashAndCollect("currentMirror", currentMirror);
	}

	public AnimationData GetAnimationData(string clipName)
	{
		if (clipName == defaultAnimation.clipName) return defaultAnimation;
		if (animations != null)
			foreach (AnimationData data in animations)
				if (data != null && data.clipName == clipName) return data;
		return null;
	}

	public AnimationData GetCurrentAnimationData() { return currentAnimationData; }

	public void Play(string clipName, float blendingTime, float normalizedTime, bool mirror)
	{
		AnimationData data = GetAnimationData(clipName);
		if (data == null)
		{
			Debug.LogWarning("MecanimControl: no animation named " + clipName);
			return;
		}
		Play(data, blendingTime, normalizedTime, mirror);
	}

	void Play(AnimationData data, float blendingTime, float normalizedTime, bool mirror)
	{
		EndCurrent();
		if (data.length <= 0 && data.clip != null) data.length = data.clip.length;
		if (data.originalSpeed == 0 && data.speed != 0) data.originalSpeed = data.speed;
		data.speed = data.originalSpeed;
		data.normalizedSpeed = 1;
		data.transitionDuration = blendingTime < 0 ? defaultTransitionDuration : blendingTime;
		data.timesPlayed = 0;
		// A clip played backwards starts from its end.
		data.normalizedTime = data.speed < 0 && normalizedTime <= 0 ? 1 : normalizedTime;
		data.secondsPlayed = data.normalizedTime * data.length;
		data.stateName = data.clipName;
		data.stateHash = Animator.StringToHash(data.clipName);
		currentAnimationData = data;
		currentMirror = mirror;
		if (animator != null)
		{
			animator.Play(data.stateHash, 0, data.normalizedTime);
			animator.speed = data.speed;
		}
		if (OnAnimationBegin != null) OnAnimationBegin(data);
	}

	void EndCurrent()
	{
		AnimationData ended = currentAnimationData;
		currentAnimationData = null;
		if (ended != null && OnAnimationEnd != null) OnAnimationEnd(ended);
	}

	public void Stop()
	{
		EndCurrent();
		if (animator != null) animator.speed = 0;
	}

	public bool IsPlaying(string clipName)
	{
		return IsPlaying(clipName, 0);
	}

	// Without blending the current clip has the full weight, so any weight up to 1 is met by it alone.
	public bool IsPlaying(string clipName, float weight)
	{
		return currentAnimationData != null && currentAnimationData.clipName == clipName && weight <= 1;
	}

	public float GetCurrentClipPosition()
	{
		return currentAnimationData != null ? currentAnimationData.normalizedTime : 0;
	}

	public void SetCurrentClipPosition(float normalizedTime)
	{
		if (currentAnimationData == null) return;
		currentAnimationData.normalizedTime = normalizedTime;
		currentAnimationData.secondsPlayed = normalizedTime * currentAnimationData.length;
		if (animator != null) animator.Play(currentAnimationData.stateHash, 0, normalizedTime);
	}

	public float GetSpeed()
	{
		return currentAnimationData != null ? currentAnimationData.speed : 0;
	}

	public float GetSpeed(string clipName)
	{
		AnimationData data = GetAnimationData(clipName);
		return data != null ? data.speed : 0;
	}

	public void SetSpeed(float speed)
	{
		if (currentAnimationData == null) return;
		currentAnimationData.speed = speed;
		if (animator != null) animator.speed = speed;
	}

	public void SetSpeed(string clipName, float speed)
	{
		AnimationData data = GetAnimationData(clipName);
		if (data == null) return;
		data.speed = speed;
		if (data == currentAnimationData && animator != null) animator.speed = speed;
	}

	public void SetNormalizedSpeed(string clipName, float normalizedSpeed)
	{
		AnimationData data = GetAnimationData(clipName);
		if (data == null) return;
		data.normalizedSpeed = normalizedSpeed;
		SetSpeed(clipName, data.originalSpeed * normalizedSpeed);
	}

	public void RestoreSpeed()
	{
		if (currentAnimationData == null) return;
		currentAnimationData.normalizedSpeed = 1;
		SetSpeed(currentAnimationData.originalSpeed);
	}

	public void SetMirror(bool toggle)
	{
		currentMirror = toggle;
	}

	// Without blending the mirror applies at once.
	public void SetMirror(bool toggle, float blendingTime, bool force)
	{
		currentMirror = toggle;
	}

	public Vector2 GetDeltaPosition()
	{
		if (hitboxAnimationPlayer != null) return hitboxAnimationPlayer.GetDeltaPosition(animator);
		return animator != null ? (Vector2)animator.deltaPosition : Vector2.zero;
	}

	public void DoFixedUpdate()
	{
		AnimationData data = currentAnimationData;
		if (data != null)
		{
			data.secondsPlayed += Time.fixedDeltaTime * data.speed;
			bool past = data.speed >= 0 ? data.secondsPlayed >= data.length : data.secondsPlayed <= 0;
			if (past)
			{
				if (data.wrapMode == WrapMode.Loop || data.wrapMode == WrapMode.PingPong)
				{
					data.timesPlayed++;
					data.secondsPlayed = data.length > 0 ? data.secondsPlayed - Mathf.Floor(data.secondsPlayed / data.length) * data.length : 0;
				}
				else if (data.wrapMode == WrapMode.ClampForever)
				{
					data.secondsPlayed = Mathf.Clamp(data.secondsPlayed, 0, data.length);
				}
				else
				{
					data.timesPlayed++;
					data.normalizedTime = data.speed >= 0 ? 1 : 0;
					EndCurrent();
					if (data != defaultAnimation && defaultAnimation.clip != null) Play(defaultAnimation, defaultTransitionDuration, 0, currentMirror);
					data = null;
				}
			}
			if (data != null) data.normalizedTime = data.length > 0 ? data.secondsPlayed / data.length : 0;
		}
		if (hitboxAnimationPlayer != null) hitboxAnimationPlayer.DoFixedUpdate();
	}
}
