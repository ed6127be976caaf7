using System;
using System.Collections.Generic;
using UnityEngine;

//node for a single animation
//used for hitboxes but could theoretically used for any animated transform
//represents the hitbox X/Y displacements every frame in the animation (60fps)
[Serializable]
public class HitboxCurve
{
	[SerializeField]
	public string name;
	[SerializeField]
	public Vector2[] keyframes = new Vector2[0];
}

//for each AnimationClip we run in game
//contains the cached hitbox offsets, and any other data we would need for hitboxes
//length property defines how long the animation is and is slightly shorter than the original clip.length value
[Serializable]
public class HitboxAnimation : ISerializationCallbackReceiver
{
	public AnimationClip sourceClip;
	public float length;
	[SerializeField]
	private HitboxCurve[] curveArray = new HitboxCurve[0];
	[SerializeField]
	public Vector2[] rootMotion = new Vector2[0]; // Root Motion: Must not be null so that we don't overwrite it
	[NonSerialized]
	Dictionary<string, HitboxCurve> _curves = new Dictionary<string, HitboxCurve>();
	public float fps = 30f;

    public string name = string.Empty;

	public Dictionary<string, HitboxCurve> Curves { get { return _curves; } }

	public void OnBeforeSerialize()
	{
		// Rebuilds the serialized array from the dictionary, which Unity cannot serialize.
		curveArray = new HitboxCurve[_curves.Count];
		_curves.Values.CopyTo(curveArray, 0);
	}

	public void OnAfterDeserialize()
	{
		_curves = new Dictionary<string, HitboxCurve>();
		for(int i = 0; i < curveArray.Length; i++)
		{
			var curve = curveArray[i];
			// A duplicate curve name replaces the earlier entry.
			_curves[curve.name] = curve;
		}
	}
}

//cache for saving a character's hitboxes
//info is the character this cache is for
//animations is the serial for the AnimationClips and their HitboxCurves.
//key is the AnimationClip
[Serializable]
public class CharacterHitboxCache : ScriptableObject, ISerializationCallbackReceiver
{
	public GutsCharacterInfo characterInfo;

	[SerializeField]
	private HitboxAnimation[] animations = new HitboxAnimation[0];
	[NonSerialized]
	private Dictionary<AnimationClip, HitboxAnimation> _clipCache = new Dictionary<AnimationClip, HitboxAnimation>();

	public Dictionary<AnimationClip, HitboxAnimation> ClipCache { get { return _clipCache; } }
	public HitboxAnimation[] Animations { get { return animations; } }

	public static string GetCachePath(GutsCharacterInfo gutsCharacterInfo, bool fullPath = false)
	{
		//please don't name your characters with `/` or `%` or `..`
		//we can't support bad names because our build process and Resources database collides
		var characterName = gutsCharacterInfo.characterID.ToString();
		var path = "Characters/" + characterName + "/" + characterName + "_hitboxes";
		if(fullPath)
		{
			return "Assets/Resources/" + path + ".asset";
		}
		return path;
	}

	public void OnAfterDeserialize()
	{
		_clipCache = new Dictionary<AnimationClip, HitboxAnimation>();
		var total = 0;
		total += animations.Length;
		for(int i = 0; i < animations.Length; i++)
		{
			var animation = animations[i];
            // Duplicate source clips keep the first animation; the others are dropped the next
            // time the array is rebuilt.
            if (!_clipCache.ContainsKey(animation.sourceClip))
            {
                _clipCache.Add(animation.sourceClip, animation);
            }
		}
	}

	public void OnBeforeSerialize()
	{
		RebuildArray();
	}

	public void RebuildArray()
	{
		animations = new HitboxAnimation[_clipCache.Count];
		_clipCache.Values.CopyTo(animations, 0);
	}
}
