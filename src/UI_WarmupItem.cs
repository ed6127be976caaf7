/*
 * Sets the Highlighted and Selected bools on this object's Animator; both calls do nothing when
 * Awake found no Animator.
 */
using UnityEngine;

public class UI_WarmupItem : MonoBehaviour 
{

    private Animator buttonAnimator;

    int a_highlighted = Animator.StringToHash ("Highlighted");
    int a_selected = Animator.StringToHash ("Selected");


    void Awake()
    {
        buttonAnimator = this.GetComponent<Animator>();
    }

    public void Highlight(bool highlighted)
    {
        if (this.buttonAnimator != null)
        {
            buttonAnimator.SetBool(a_highlighted, highlighted);
        }
    }

    public void Select()
    {
        if (this.buttonAnimator != null)
        {
            // Selected is only ever set to true here; nothing in this class clears it.
            buttonAnimator.SetBool(a_selected, true);
        }
    }


}
