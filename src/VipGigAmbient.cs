/*
 * Plays applause and sets tower animator triggers each time AudioFightGameplay reports a new music
 * state.
 */
using UnityEngine;

public class VipGigAmbient : AudioUIController {
	
	private readonly string		applause	= "Play_amb_vipgig_applause";
	private AudioFightGameplay	audioGameplay;

	public 	Animator		towerAnim;

	/// <summary>
	/// Hashed once per instance so SetTrigger does not hash the name on every call; the Animator
	/// needs triggers with these names.
	/// </summary>
	private int a_normal			= Animator.StringToHash("normal");
	private int a_stopped			= Animator.StringToHash("stopped");
	private int a_accelerated	= Animator.StringToHash("accelerated");

	/// <summary>
	/// Needs an AudioFightGameplay on the same GameObject for this subscription to work.
	/// </summary>
	private void Awake()
	{
		audioGameplay = GetComponent<AudioFightGameplay>();
		audioGameplay.OnStateChange += new AudioFightGameplay.StateHandler(AudioGameplay_OnStateChange);
	}

	private void AudioGameplay_OnStateChange (MusicStates state)
	{
		// part_02 and part_03 both fire accelerated, transitions do nothing, calm stops the tower
		// with no applause, and intro and ending leave the tower as it is.
		switch(state)
		{
			case MusicStates.intro : PlayEvent(applause); break;
			
			case MusicStates.part_01 : PlayEvent(applause); towerAnim.SetTrigger(a_normal); break;
			
			case MusicStates.part_02 : PlayEvent(applause); towerAnim.SetTrigger(a_accelerated); break;
			
			case MusicStates.part_03 : PlayEvent(applause); towerAnim.SetTrigger(a_accelerated); break;
			
			case MusicStates.transition01 : break;
			
			case MusicStates.transition02 : break;
			
			case MusicStates.calm : towerAnim.SetTrigger(a_stopped); break;
			
			case MusicStates.ending : PlayEvent(applause); break;
			
			default : break;
		}
	}
}
