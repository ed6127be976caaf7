/*
 * Base pause menu entry: caches its Animator in Awake and sets the "Highlighted" bool; Selected
 * does nothing.
 */
using UnityEngine;

public class UI_PauseItem : MonoBehaviour
{
    Animator animator;

    protected void Awake()
    {
        if (animator == null)
        {
            animator = GetComponent<Animator>();
        }
    }

    public void Highlight(bool highlighted)
    {
        if (animator != null)
        {
            animator.SetBool("Highlighted", highlighted);
        }
    }

    public void Selected()
    {
    }
}
