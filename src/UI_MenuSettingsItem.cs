/*
 * Animates one settings row and shows its current value. Awake caches the row's Animator.
 * Highlight sets a bool, SetNormal and Select fire triggers, and ChangeValue writes text to the
 * value label, with each call skipped when its target is missing.
 */
using UnityEngine;

public class UI_MenuSettingsItem : MonoBehaviour
{

    public UILabel valueLabel;

    Animator buttonAnimator;



    #region OPTIMIZACIÓN DE ANIMATOR X NOMBRE DE ANIM

    readonly int a_highlighted = Animator.StringToHash("Highlighted");
    readonly int a_Pressed = Animator.StringToHash("Pressed");
    readonly int a_normal = Animator.StringToHash("normal");
    #endregion

    void Awake()
    {
        buttonAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// Highlighted is a bool that stays set until called again with false, unlike the normal and
    /// Pressed triggers.
    /// </summary>
    public void Highlight(bool highlighted)
    {

        if (buttonAnimator != null)
            buttonAnimator.SetBool(a_highlighted, highlighted);
    }

    public void SetNormal()
    {
        if (buttonAnimator != null)
            buttonAnimator.SetTrigger(a_normal);
    }

    public void Select()
    {
        if (buttonAnimator != null)
            buttonAnimator.SetTrigger(a_Pressed);
    }

    /// <summary>
    /// A null label is ignored, but _value itself must not be null.
    /// </summary>
    public void ChangeValue(string _value)
    {
        if (valueLabel != null)
        {
            valueLabel.text = _value.ToString();
        }
    }

}
