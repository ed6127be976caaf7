/*
 * Holds one practice-menu row: a label for the option's value and an Animator whose Highlighted
 * flag marks the row as selected. Without an Animator, highlighting does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_PraticeItem : MonoBehaviour {

    Animator itemAnim;
    public UILabel valueLabel;
    int a_Highlighted = Animator.StringToHash("Highlighted");
    int a_normal = Animator.StringToHash("normal");


    // Use this for initialization
    void Awake()
    {
        itemAnim = GetComponent<Animator>();
    }

    public void HighLighted(bool _highLighted)
    {
        if (itemAnim != null)
        {
            itemAnim.SetBool(a_Highlighted, _highLighted);
        }
    }

    public void UpdateValue(string _str)
    {
        valueLabel.text = _str;
    }
}
