/*
 * Keeps an Animator bool parameter, named by triggerBoolName, in step with the Active flag each
 * frame.
 */
using UnityEngine;

public class ToogleLightRoomSupport : MonoBehaviour
{
    public bool active;

    public bool Active
    {
        get
        {
            return active;
        }
        set
        {
            active = value;
        }
    }

    public Animator animator;
    public string triggerBoolName;

    // Update is called once per frame
    void Update()
    {
        // Writes only on a mismatch, avoiding redundant sets each frame.
        if( animator.GetBool( triggerBoolName ) != Active )
        {
            animator.SetBool( triggerBoolName , Active );
        }
    }
}
