/*
 * Drives a shop button's Animator to show locked, blocked, unlocked and out-of-coins states, and
 * writes a price into an optional label. Each public method calls FindAnimators first, so it still
 * works if called before Awake or when no Animator was assigned in the inspector. If no Animator
 * is found, every animator call is skipped.
 */
using UnityEngine;


public class GutsInAppScreen : MonoBehaviour {

    public Animator buttonAnimator;
    public UILabel totalPriceLabel;

    /// <summary>
    /// Parameter names are hashed once per instance so the Set calls avoid string lookups. Each
    /// name must match a parameter in the button's Animator controller.
    /// </summary>
    protected int a_Locked = Animator.StringToHash("Locked");
    protected int a_LockAction = Animator.StringToHash("LockAction");
    protected int a_HighlightBlocked = Animator.StringToHash("HighlightBlocked");
    protected int a_NoCoins = Animator.StringToHash("NoCoins");

    protected int a_Disabled = Animator.StringToHash("Disabled");
    protected int a_Normal = Animator.StringToHash("Normal");
    protected int a_highlighted = Animator.StringToHash("Highlighted");
    protected int a_selected = Animator.StringToHash("Pressed");

    void Awake() {
        FindAnimators();
    }

    /// <summary>
    /// An inspector-assigned Animator is kept. Otherwise one on this object is preferred, and
    /// children are searched only when none is found.
    /// </summary>
    protected void FindAnimators() {
        if (buttonAnimator == null) {
            buttonAnimator = GetComponent<Animator>();
        }
        if (buttonAnimator == null) {
            buttonAnimator = GetComponentInChildren<Animator>();
        }
    }


    public void HighlightBlocked(bool highlighted, string _price) {
        FindAnimators();

        if (highlighted) {
            if (buttonAnimator != null) {
                buttonAnimator.enabled = true;
                buttonAnimator.SetTrigger(a_Disabled);
                buttonAnimator.SetBool(a_HighlightBlocked, highlighted);
            }

        } else {
            // Unhighlighting re-locks the button: HighlightBlocked goes false, Locked goes true,
            // then LockAction fires the transition.
            if (buttonAnimator != null) {
                buttonAnimator.enabled = true;
                buttonAnimator.SetBool(a_HighlightBlocked, highlighted);
                buttonAnimator.SetBool(a_Locked, true);
                buttonAnimator.SetTrigger(a_LockAction);
            }
        }

        if (totalPriceLabel != null) {
            totalPriceLabel.text = _price.ToString();
        }
    }

    public void UnlockedItem() {
        FindAnimators();

        if (buttonAnimator != null) {
            buttonAnimator.enabled = true;
            buttonAnimator.SetBool(a_HighlightBlocked, false);
            buttonAnimator.SetBool(a_Locked, false);
            buttonAnimator.SetTrigger(a_LockAction);
            buttonAnimator.SetBool(a_highlighted, true);
        }
    }

    public void NoCoins() {
        FindAnimators();

        if (buttonAnimator != null) {
            buttonAnimator.enabled = true;
            buttonAnimator.SetTrigger(a_NoCoins);
        }

    }
}
