/*
 * One entry in the input-binding list, showing either a keyboard key label or a controller button
 * sprite, with an Animator for the highlighted, pressed and normal looks. SetKeyboard picks which
 * child object is visible, and SetAtlas and SetNameIcon then fill it. UI_BindingScreen sets atlas
 * and mode on each item before calling SetNameIcon, and calls Select, ChangeNewValue and Highlight
 * as binding events arrive.
 */
using InControl;
using UnityEngine;

public class UI_BindingItem : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake, and each animator call is skipped while it is null, so the item still works
    /// without an Animator component.
    /// </summary>
    private Animator animator;
    private bool isKeyboard;

    [Header("Keyboard")]
    public GameObject keyboardObj;
    public UILabel keyboardKeyLabel;

    [Header("Joystick")]
    public UISprite iconSprite;
    public GameObject joystickObj;

    /// <summary>
    /// Hashed once per instance; the animator is always addressed through these ids.
    /// </summary>
    private int highlighted = Animator.StringToHash("Highlighted");
    private int pressed = Animator.StringToHash("Pressed");
    private int normal = Animator.StringToHash("Normal");

    /// <summary>
    /// Sprite names looked up in whatever atlas SetAtlas assigned, so every atlas used must contain
    /// sprites with these names.
    /// </summary>
    private readonly string btn_A = "img_btnactionA";
    private readonly string btn_B = "img_btnactionB";
    private readonly string btn_X = "img_btnactionX";
    private readonly string btn_Y = "img_btnactionY";

    private readonly string btn_LB = "img_btnLB";
    private readonly string btn_RB = "img_btnRB";
    private readonly string btn_LT = "img_btnLT";
    private readonly string btn_RT = "img_btnRT";

    private readonly string btn_START = "img_bbutton";
    private readonly string btn_SELECT = "img_greybg";

    private void Awake()
    {
        if (animator == null)
        {
            animator = GetComponent<Animator>();
        }
    }

    public void SetAtlas(UIAtlas _atlas)
    {
        iconSprite.atlas = _atlas;
    }

    public void SetKeyboard(bool _isKeyboard)
    {
        isKeyboard = _isKeyboard;
        if(isKeyboard)
        {
            joystickObj.SetActive(false);
            keyboardObj.SetActive(true);
        }
        else
        {
            joystickObj.SetActive(true);
            keyboardObj.SetActive(false);
        }
    }
    
    /// <summary>
    /// SetKeyboard must be called first, since it decides whether _id goes to the label or is mapped
    /// to a sprite.
    /// </summary>
    public void SetNameIcon(string _id)
    { 
        if (isKeyboard)
        {
            keyboardKeyLabel.text = _id;
        }
        else
        {  
            iconSprite.enabled = true;
            iconSprite.spriteName = GetSpriteName(_id);
        }       
    }

    /// <summary>
    /// Maps a controller control name to a sprite name by exact, case-sensitive comparison. Any
    /// unrecognised name, null included, falls back to the A-button sprite; for example "DPadUp"
    /// shows img_btnactionA.
    /// </summary>
    string GetSpriteName(string _value)
    {
        if (_value == "ActionA")
        {
            return btn_A;
        }
        else if (_value == "ActionB")
        {
            return btn_B;
        }
        else if (_value == "ActionX")
        {
            return btn_X;
        }
        else if (_value == "ActionY")
        {
            return btn_Y;
        }
        else if (_value == "LeftTrigger")
        {
            return btn_LT;
        }
        else if (_value == "RightTrigger")
        {
            return btn_RT;
        }
        else if (_value == "LeftBumper")
        {
            return btn_LB;
        }
        else if (_value == "RightBumper")
        {
            return btn_RB;
        }
        else if (_value == "Command") // SELECT
        {
            return btn_SELECT;
        }
        else if (_value == "Start")
        {
            return btn_START;
        }
        else
        {
            return btn_A;
        }
    }

    public void Setup(InputControlType _type)
    {
         
    }

    public void Hover(bool state)
    {

    }

    public void Select()
    {
        // The icon stays hidden until the next SetNameIcon call on a joystick item enables it
        // again.
        iconSprite.enabled = false;
        if (animator != null)
        {
            animator.SetTrigger(pressed);
        }

    }

    public void ChangeNewValue(InputControlType _type, bool _selected)
    {
        if (animator != null)
        {
            animator.SetTrigger(normal);
        }
    }

    public void Highlight(bool _highlighted)
    {
        if (animator != null)
        {
            animator.SetBool(highlighted, _highlighted);
        }

    }
}
