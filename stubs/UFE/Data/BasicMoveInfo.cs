// Stand-in for UFE's BasicMoveInfo: the clips (up to seven variations) and playback options of one basic move such as idle or a hit reaction.
using UnityEngine;

[System.Serializable]
public class BasicMoveInfo
{
	public AnimationClip clip1;
	public AnimationClip clip2;
	public AnimationClip clip3;
	public AnimationClip clip4;
	public AnimationClip clip5;
	public AnimationClip clip6;
	public AnimationClip clip7;
	public string blendShapeClip1;
	public string blendShapeClip2;
	public string blendShapeClip3;
	public float animationSpeed = 1;
	public bool autoSpeed;
	public WrapMode wrapMode;
	public float restingClipInterval;
	public bool overrideBlendingIn;
	public bool overrideBlendingOut;
	public float blendingIn;
	public float blendingOut;
	public bool invincible;
	public bool disableHeadLook;
	public bool applyRootMotion;
	public string name;
	public BasicMoveReference reference;
}
