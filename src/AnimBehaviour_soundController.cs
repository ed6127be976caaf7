using UnityEngine;

/// <summary>
/// Waits delayTimer seconds after entering a state, then triggers PlaySound once.
/// </summary>
public class AnimBehaviour_soundController : StateMachineBehaviour
{
    public float delayTimer = 0;

    public string eventName;

    private float timer = 0;

    private bool played = false;

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Reset on every entry so the sound can fire again each time the state is entered.
        timer = 0;
        played = false;
    }

    private void PlaySound()
    {
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // played keeps it to one call per entry even while updates continue.
        if (timer >= delayTimer)
        {
            if (!played)
            {
                played = true;
                PlaySound();
            }
        }
        else
        {
            timer += Time.deltaTime;
        }
    }

}
