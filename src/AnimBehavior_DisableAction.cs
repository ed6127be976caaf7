using System.Collections;
using UnityEngine;

/// <summary>
/// Disables the Animator a set time after entering or leaving a state, if no highlight or press
/// bool is set.
/// </summary>
public class AnimBehavior_DisableAction : StateMachineBehaviour
{
	public AnimatorStates state;
	bool startCount;
	float _time;

	public string parameter1;
	public string parameter2;
	public string parameter3;

	/// <summary>
	/// Measured in seconds of an assumed 60 fps, not real time.
	/// </summary>
	public int exitTime = 1;

    public AnimBehavior_DisableAction ()
    {
        parameter1 = "Highlighted";
        parameter2 = "HighlightBlocked";
        parameter3 = "Pressed";
    }
    int Parameter1
    {
        get
        {
            return Animator.StringToHash (parameter1);
        }
    }

    int Parameter2
    {
        get
        {
            return Animator.StringToHash (parameter2);
        }
    }

    int Parameter3
    {
        get
        {
            return Animator.StringToHash (parameter3);
        }
    }

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (state != AnimatorStates.OnEnter)
			return;

		// Counting only starts when all three bools are false.
		if (!animator.GetBool (Parameter1) && !animator.GetBool (Parameter2) && !animator.GetBool (Parameter3))
		{
			startCount = true;
		}
	}

	// OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	override public void OnStateUpdate (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (startCount && _time < exitTime)
		{
			// Fixed 1/60 step per update, so at 30 fps exitTime 1 takes about two real seconds.
			_time += 1f / 60f;
		}
		else if (_time >= exitTime)
		{
			// Turning the Animator off stops further updates; the timer resets so it can run again
			// once re-enabled.
			animator.enabled = false;
			startCount = false;
			_time = 0;
		}
	}

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	public override void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (state != AnimatorStates.OnExit)
			return;

		if (!animator.GetBool (Parameter1) && !animator.GetBool (Parameter2) && !animator.GetBool (Parameter3))
		{
			// State updates stop after leaving, so the count runs on a component of the same object.
			MonoBehaviour host = animator.GetComponent<MonoBehaviour> ();
			if (host != null)
				host.StartCoroutine (DisableAfterExit (animator));
			else
				startCount = true;
		}
	}

	IEnumerator DisableAfterExit (Animator animator)
	{
		// A highlight or press bool set again before the count runs out keeps the Animator on.
		for (float t = 0; t < exitTime; t += 1f / 60f)
		{
			yield return null;
			if (animator == null || animator.GetBool (Parameter1) || animator.GetBool (Parameter2) || animator.GetBool (Parameter3))
				yield break;
		}
		animator.enabled = false;
	}
}
