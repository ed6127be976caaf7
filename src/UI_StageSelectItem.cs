/*
 * Drives one stage-select button's Animator, which Start fetches from the same GameObject, so
 * calls must come after Start has run. Highlight sets a bool, Select fires Pressed, and Lock sets
 * Locked and then fires LockAction.
 */
using UnityEngine;

public class UI_StageSelectItem : MonoBehaviour {


    public bool isLocked;

    private Animator buttonAnimator;

    /// <summary>
    /// Parameter names are hashed once per instance so the Animator calls skip string lookups.
    /// </summary>
    private int a_highlighted = Animator.StringToHash("Highlighted");
    private int a_pressed = Animator.StringToHash("Pressed");
    private int a_Locked = Animator.StringToHash("Locked");
    private int a_LockAction = Animator.StringToHash("LockAction");
    private int a_Disabled = Animator.StringToHash("Disabled");

    void Start() {
        buttonAnimator = gameObject.GetComponent<Animator>();
    }

    public void Highlight(bool highlighted) {

        if (highlighted) {
            buttonAnimator.SetBool(a_highlighted, true);
        } else {
            buttonAnimator.SetBool(a_highlighted, false);
        }
    }

    public void Select() {
        buttonAnimator.SetTrigger(a_pressed);
    }


    public void Lock(bool _isLocked) {
        buttonAnimator.SetBool(a_Locked, _isLocked);
        buttonAnimator.SetTrigger(a_LockAction);
    }



}
