/*
 * Shows a settings value in a label and toggles the Hover bool on this object's Animator.
 */
using UnityEngine;

public class UI_WarningSettingsItem : MonoBehaviour
{

    Animator anim;

    public UILabel valueLabel;

    public SettingsType type;



    // Use this for initialization
    void Awake ()
    {

        anim = this.GetComponent<Animator>();
    }

    public void UpdateValues(string _value)
    {
        valueLabel.text = _value;
    }

    int a_highlighted = Animator.StringToHash ("Hover");

    public void Highlight (bool _isHighlight)
    {
        // Fetches the Animator here if Highlight runs before Awake has cached it.
        if (anim == null)
        {
            anim = this.GetComponent<Animator> ();
        }
        anim.SetBool (a_highlighted, _isHighlight);
    }
}
