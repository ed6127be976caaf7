using System.Collections.Generic;
using UnityEngine;

//A replayer of AnimationClips in predefined 60FPS steps
//This plays the opposite role to MechAnimationSimulator
//Instead of using the AnimationClip directly, the HitboxAnimationPlayer will play from a cache of keyframes we produce during MechAnimationSimulator
public class HitboxAnimationPlayer : MonoBehaviour
{
	/// <summary>
	/// Stays null outside online modes or when no resource loads; most methods check it first.
	/// </summary>
	CharacterHitboxCache cache;
	AnimationData currentAnimationData;
	HitboxAnimation currentAnimation;
	int currentStance;
	UFE ufe;

	Dictionary<string, Transform> hitboxTransforms = new Dictionary<string, Transform>();
	/// <summary>
	/// Clip-to-cache map, including aliases added by BindClip.
	/// </summary>
	Dictionary<AnimationClip, HitboxAnimation> clipMappings = new Dictionary<AnimationClip, HitboxAnimation>();

	void Awake()
	{
		ufe = FindObjectOfType<UFE>();
		// Every other game mode returns here with no cache, leaving the original transforms in
		// use.
		if(Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineNormal
			&& Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineRanked)
		{
			return;
		}

		var controls = GetComponentInParent<UFEBaseControlsScript>();
		cache = Resources.Load<CharacterHitboxCache>(CharacterHitboxCache.GetCachePath(controls.myInfo));
		if(cache == null || cache.Animations == null || cache.Animations.Length == 0)
		{
			return;
		}

		foreach(var clip in cache.Animations)
		{
			clipMappings[clip.sourceClip] = clip;
		}

		var firstAnimation = cache.Animations[0];
		var firstCurves = firstAnimation.Curves;
		var cachedCurveCount = firstCurves.Count;

		var mecanimControl = GetComponent<MecanimControl>();
		mecanimControl.OnAnimationBegin += MecanimControl_OnAnimationBegin;
		mecanimControl.OnAnimationEnd += MecanimControl_OnAnimationEnd;

		var hitboxes = GetComponent<HitBoxesScript>();
		for(int i = 0; i < hitboxes.hitBoxes.Length; i++)
		{
			hitboxes.hitBoxes[i].position = CreateReplacementTransform(hitboxes.hitBoxes[i].position);
		}

		var visual = GetComponent<CharacterVisual>();
		visual.ReplaceMemberTransforms(this);

		// Selects the cached animation for a clip that is already running at this point.
		var currentData = mecanimControl.GetCurrentAnimationData();
		if(currentData != null)
		{
			MecanimControl_OnAnimationBegin(currentData);
		}
	}

	public Transform CreateReplacementTransform(Transform transform)
	{
		//this is to keep the null hitbox logic quiet in offline mode
		if(cache == null)
		{
			return transform;
		}

		var curves = cache.Animations[0].Curves;
		if(!curves.ContainsKey(transform.name))
		{
			MatchmakingLogger.LogError(this + " Transform " + transform.name + " doesn't have cached hitboxes!");
			return transform;
		}

		Transform newTransform;
		if(!hitboxTransforms.TryGetValue(transform.name, out newTransform))
		{
			var go = new GameObject(transform.name);
			newTransform = go.transform;
			newTransform.SetParent(gameObject.transform, false);
			hitboxTransforms[transform.name] = newTransform;
		}
		return newTransform;
	}

	void MecanimControl_OnAnimationEnd(AnimationData animationData)
	{
		// Only an end for the current clip clears it, so an end arriving for an older clip does
		// not erase a newer begin.
		if(animationData == currentAnimationData)
		{
			currentAnimationData = null;
			currentAnimation = null;
		}
	}

	void MecanimControl_OnAnimationBegin(AnimationData animationData)
	{
		if(cache != null)
		{
			// On a miss, TryGetValue writes null into currentAnimation, which stops DoFixedUpdate
			// until a cached clip begins.
			if(clipMappings.TryGetValue(animationData.clip, out currentAnimation))
			{
				currentAnimationData = animationData;
			}
			else
			{
				MatchmakingLogger.LogError(this + "No hitbox animation cache for " + animationData.clip.name);
			}
		}
	}

	/// <summary>
	/// Zero-based frame from seconds, ceil(time * fps) - 1 floored at 0. At 30 fps, 0.05 s gives
	/// ceil(1.5) - 1 = 1, and 0 s gives 0.
	/// </summary>
	int TimeToKeyframe(float time, float fps) { return Mathf.Max(0, Mathf.CeilToInt(time * fps) - 1); }
	int GetCurrentKeyframeIndex()
	{
		// Clamping to the cached length keeps a clip that runs long on the frame for that length.
		var clampedTime = Mathf.Min(currentAnimation.length, currentAnimationData.secondsPlayed);
		var frame = TimeToKeyframe(clampedTime, currentAnimation.fps);
		return frame;
	}

	internal void DoFixedUpdate()
	{
		if(currentAnimation != null)
		{
			var keyFrameIndex = GetCurrentKeyframeIndex();
			//apply X/Y offset, preserve Z
			//here's the magic. We take the cached hitbox offsets and place each hitbox where the default animation would have it.
			foreach(var hitboxTransform in hitboxTransforms)
			{
				var transform = hitboxTransform.Value;
				var curve = currentAnimation.Curves[transform.name];
				var hitboxOffset = curve.keyframes[keyFrameIndex];
				//NOTE: the cached x goes to local z and the cached y to local y
				transform.localPosition = new Vector3(0, hitboxOffset.y, hitboxOffset.x);
			}
		}
	}

	internal void SetStance(int stance)
	{
		currentStance = stance;
	}

	internal void BindClip(AnimationClip from, AnimationClip original)
	{
		if(cache == null)
		{
			// A missing cache is reported only in a network game.
			if(ufe.gameMode == GameMode.NetworkGame)
			{
				MatchmakingLogger.LogError("ANIMATION CACHE IS MISSING IN ONLINE MODE!");
				FrameLog.LogValue(this + ".missingCache", true);
			}
			return;
		}

		HitboxAnimation hitbox;
		if(clipMappings.TryGetValue(original, out hitbox))
		{
			// The substituted clip reuses the original clip's cached data.
			clipMappings[from] = hitbox;
			//show warning if cache was improperly generated
			var cachedFrames = TimeToKeyframe(from.length, 60f);
			var correctFrames = TimeToKeyframe(hitbox.length, 60f);
			if(cachedFrames != correctFrames)
			{
				MatchmakingLogger.LogError(this + " AnimationClip " + original.name + " has outdated hitbox cache! Please re-generate the cache for this character!");
			}
		}
		else
		{
			MatchmakingLogger.LogError(this + " AnimationClip " + original.name + " has no hitbox cache! Please re-generate the cache for this character!");
		}
	}

	internal Vector2 GetDeltaPosition(Animator animator)
	{
		if(cache == null)
		{
			return animator.deltaPosition;
		}
		if(currentAnimation == null)
		{
			MatchmakingLogger.LogError(this + " GetDeltaPosition() called without a cached animation, returnning zero");
			return Vector2.zero;
		}
		// An empty root-motion table yields zero movement.
		if(currentAnimation.rootMotion.Length == 0)
		{
			return Vector2.zero;
		}

		var keyFrameIndex = GetCurrentKeyframeIndex();
		return currentAnimation.rootMotion[keyFrameIndex];

	}

	internal float GetCachedLength(AnimationClip clip)
	{
		if(cache == null)
		{
			return clip.length;
		}

		HitboxAnimation hitbox;
		// Uncached clips are rounded up to whole 60 fps frames: 0.51 s gives ceil(30.6) = 31,
		// which is 31/60 ≈ 0.517 s.
		if(clipMappings.TryGetValue(clip, out hitbox))
		{
			return hitbox.length;
		}
		else
		{
			//just snap it to the nearest frame
			return Mathf.Ceil(clip.length * 60f) / 60f;
		}
	}
}
