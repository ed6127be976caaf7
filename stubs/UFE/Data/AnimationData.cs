// Stand-in for UFE's AnimationData: one clip registered with MecanimControl under a name, with its speed, wrap mode and play state.
using UnityEngine;

[System.Serializable]
public class AnimationData
{
	public AnimationClip clip;
	public string clipName;
	public float speed = 1;
	public float transitionDuration;
	public WrapMode wrapMode;
	public bool applyRootMotion;
	public int timesPlayed;
	public float secondsPlayed;
	public float length;
	public float originalSpeed = 1;
	public float normalizedSpeed = 1;
	public float normalizedTime;
	public int stateHash;
	public string stateName;
}
