/*
 * Animates one spin-off button through the inherited buttonAnimator, which FindAnimators refreshes
 * on each call; nothing happens while it stays null.
 */
using UnityEngine;

public class UI_SpinOffItem : GutsInAppScreen {

    public void Highlight(bool highlighted) {
        FindAnimators();
        if (buttonAnimator != null) {
            buttonAnimator.enabled = true;
            // Clearing the blocked and locked flags lets the plain highlight state show.
            buttonAnimator.SetBool(a_HighlightBlocked, false);
            buttonAnimator.SetBool(a_Locked, false);
            buttonAnimator.SetBool(a_highlighted, highlighted);

        }
    }


    public void Select() {
        FindAnimators();
        if (buttonAnimator != null) {
            buttonAnimator.enabled = true;
            buttonAnimator.SetBool(a_selected, true);
        }
    }

}
