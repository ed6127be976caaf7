/*
 * Mirrors one player's binding session onto a row of UI_BindingItem entries. Init finds the
 * BindingController whose controllerID equals controlID and hooks its events. After that, the
 * controller's events move the highlight, which oldIndex remembers between events, and refresh
 * every entry's atlas, mode and label through SetNameIcon. For keyboard players they also show
 * four extra direction entries and scroll the slider. Player data is read from the controller's
 * gutsPlayerMananger list, indexed by controlID.
 */
using UnityEngine;
using InControl;

public class UI_BindingScreen : MonoBehaviour
{
    /// <summary>
    /// The player slot this screen shows; the list and atlas logic handles only 0 and 1.
    /// </summary>
    public int controlID;
    BindingController bindingController;
    /// <summary>
    /// Index of the entry currently highlighted; it is cleared on the next move and reset to 0 on
    /// exit.
    /// </summary>
    int oldIndex;
    public UIAtlas xboxAtlas;
    public UIAtlas ps4Atlas;
    public UIAtlas keyboardAtlas;
    public UI_BindingItem[] displayButtons = new UI_BindingItem[11];
    public UISlider slider;
    
    private bool isKeyboard;
    private bool tempSelect;

    void Start()
    {
        Init();
    }

    public void Init()
    {
        // Handlers hooked by an earlier run are removed first so each is hooked only once.
        OnDestroy();
        // The first controller with a matching id wins; if none matches, the one found by an
        // earlier run is kept and hooked again.
        BindingController[] screens = FindObjectsOfType<BindingController>();
        for (int i = 0; i < screens.Length; i++)
        {
            if (screens[i].controllerID == controlID)
            {
                bindingController = screens[i];
                break;
            }
        }

        if (bindingController != null)
        {
            bindingController.OnChangeSelected += OnChangeSelected;
            bindingController.OnSelectButton += OnSelectButton;
            bindingController.OnEnterKey += OnEnterKey;
            bindingController.OnFinishBinding += OnFinishBinding;
            // Cancel and finish share one handler, so both end a binding the same way on this
            // screen.
            bindingController.OnCancelBinding += OnFinishBinding;
            bindingController.Setup += Setup;
            bindingController.OnEnterScreen += OnEnterScreen;
            bindingController.OnExitScreen += OnExitScreen;
        }        
    }
    
    private void OnDestroy()
    {
        if (bindingController != null)
        {
            bindingController.OnChangeSelected -= OnChangeSelected;
            bindingController.OnSelectButton -= OnSelectButton;
            bindingController.OnEnterKey -= OnEnterKey;
            bindingController.OnFinishBinding -= OnFinishBinding;
            bindingController.OnCancelBinding -= OnFinishBinding;
            bindingController.Setup -= Setup;
            bindingController.OnEnterScreen -= OnEnterScreen;
            bindingController.OnExitScreen -= OnExitScreen;
        }
    }

    /// <summary>
    /// Setup may run Init again after Start did; each run replaces the handlers hooked before, so they
    /// fire once per event.
    /// </summary>
    void Setup(int _player, int _id)
    {
        // controlID is set before Init so the search finds the controller for the new player.
        controlID = _player;
        Init();
        SetNameIcon();
    }

    void OnEnterScreen(int _player, int _id)
    {
        controlID = _player;
        // The previous entry is cleared before oldIndex moves; otherwise two entries would stay
        // highlighted.
        displayButtons[oldIndex].Highlight(false);
        oldIndex = _id;
        displayButtons[_id].Highlight(true);
        SetNameIcon();
        UpdateListShown();
        // The list scrolls back to the top on each entry.
        slider.value = 0;        
    }

    /// <summary>
    /// Shows or hides the four direction entries by the player's keyboard flag. If that player's
    /// slot is not in the list yet, or controlID is neither 0 nor 1, visibility and isKeyboard stay
    /// as they were.
    /// </summary>
    private void UpdateListShown()
    {
        if (controlID == 0)
        {
            if (bindingController.gutsPlayerMananger.players.Count >0)
            {
                if (bindingController.gutsPlayerMananger.players[0].isKeyboard)
                { 
                    ShowAdditionalKeyButtons(true);
                }
                else
                {
                    ShowAdditionalKeyButtons(false);
                }
            }
        }
        else if (controlID == 1)
        {
            if (bindingController.gutsPlayerMananger.players.Count > 1)
            {
                if (bindingController.gutsPlayerMananger.players[1].isKeyboard)
                { 
                    ShowAdditionalKeyButtons(true);
                }
                else
                {
                    ShowAdditionalKeyButtons(false);
                }               
            }
        }
    }

    /// <summary>
    /// Entries 8 to 11 are the DPad up, down, left and right bindings, which SetNameIcon fills only
    /// for keyboard players.
    /// </summary>
    void ShowAdditionalKeyButtons(bool value)
    {
        displayButtons[8].gameObject.SetActive(value);
        displayButtons[9].gameObject.SetActive(value);
        displayButtons[10].gameObject.SetActive(value);
        displayButtons[11].gameObject.SetActive(value);
        // isKeyboard also decides whether OnChangeSelected scrolls the slider.
        isKeyboard = value;
    }

    private void SetNameIcon()
    {        
        // Without exactly two players there is no players[1] to read, so the second screen keeps
        // its current contents.
        if (controlID == 1 && bindingController.gutsPlayerMananger.players.Count != 2)
        {
            return;
        }

        bool _isKeyb = false;
        // Every entry gets the same atlas and mode, since both depend only on the player; _isKeyb
        // keeps the last value for the branch below.
        for (int i = 0; i < displayButtons.Length; i++)
        {
            displayButtons[i].SetAtlas(GetAtlas());
            if (bindingController.gutsPlayerMananger.players[controlID].isKeyboard)
            {
                _isKeyb = true;
            }
            else
            {
                _isKeyb = false;
            }
                displayButtons[i].SetKeyboard(_isKeyb);
        }

        if (_isKeyb)
        {
            // Keyboard entries show the name of each action's first binding as text, and all
            // twelve entries are filled, the direction ones included.
            displayButtons[0].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionA].Bindings[0].Name.ToString());
            displayButtons[1].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionB].Bindings[0].Name.ToString());
            displayButtons[2].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionX].Bindings[0].Name.ToString());
            displayButtons[3].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionY].Bindings[0].Name.ToString());

            displayButtons[4].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.LeftTrigger].Bindings[0].Name.ToString());
            displayButtons[5].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.RightTrigger].Bindings[0].Name.ToString());
            displayButtons[6].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.LeftBumper].Bindings[0].Name.ToString());
            displayButtons[7].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.RightBumper].Bindings[0].Name.ToString());

            displayButtons[8].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.DPadUp].Bindings[0].Name.ToString());
            displayButtons[9].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.DPadDown].Bindings[0].Name.ToString());
            displayButtons[10].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.DPadLeft].Bindings[0].Name.ToString());
            displayButtons[11].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.DPadRight].Bindings[0].Name.ToString());
        }
        else
        {
            // Controller entries receive the action's own name, which UI_BindingItem maps to a
            // button sprite; only the eight face, trigger and bumper entries are filled.
            displayButtons[0].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionA].Name.ToString());
            displayButtons[1].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionB].Name.ToString());
            displayButtons[2].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionX].Name.ToString());
            displayButtons[3].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.ActionY].Name.ToString());

            displayButtons[4].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.LeftTrigger].Name.ToString());
            displayButtons[5].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.RightTrigger].Name.ToString());
            displayButtons[6].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.LeftBumper].Name.ToString());
            displayButtons[7].SetNameIcon(bindingController.gutsPlayerMananger.players[controlID].inputRef[InputControlType.RightBumper].Name.ToString());
        }

    }

    /// <summary>
    /// Chooses the icon atlas from the active device's style. Xbox 360 and Xbox One use the Xbox
    /// atlas, and PlayStation 2, 3 and 4 use the PlayStation atlas. Any other style uses the
    /// keyboard atlas for keyboard players and the Xbox atlas otherwise.
    /// </summary>
    private UIAtlas GetAtlas()
    {
        // A second screen without a second player falls back to the Xbox atlas before any
        // players[1] access.
        if (controlID == 1 && bindingController.gutsPlayerMananger.players.Count != 2)
        {
            return xboxAtlas;
        }

        if (bindingController.gutsPlayerMananger.players[controlID].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.Xbox360 ||
            bindingController.gutsPlayerMananger.players[controlID].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.XboxOne )
        {
            return xboxAtlas;
        }
        else if (bindingController.gutsPlayerMananger.players[controlID].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStation4 ||
            bindingController.gutsPlayerMananger.players[controlID].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStation3 ||
            bindingController.gutsPlayerMananger.players[controlID].Actions.ActiveDevice.DeviceStyle == InputDeviceStyle.PlayStation2 )
        {
            return ps4Atlas;
        }
        else
        {
            if (controlID == 0 && bindingController.gutsPlayerMananger.players.Count == 0)
            {
                return xboxAtlas;
            }
            else if (controlID == 1 && bindingController.gutsPlayerMananger.players.Count < 2)
            {
                return xboxAtlas;
            }
            else
            {
                if (bindingController.gutsPlayerMananger.players[controlID].isKeyboard)
                {
                    return keyboardAtlas;
                }
                else
                {
                    return xboxAtlas;
                }
            }
        }
    }


    void OnExitScreen(int _player, int _id)
    {
        displayButtons[_id].Highlight(false);
        // Resetting to 0 means the next OnEnterScreen clears entry 0 rather than the entry left
        // here, which was already cleared above.
        oldIndex = 0;
    }

    void OnChangeSelected(InputControlType _type, int _id)
    {
        if (isKeyboard)
        {            
            // The slider position follows the selected row divided by the last index 11: row 0
            // gives 0, row 5 about 0.45 and row 11 gives 1.
            slider.value = _id / 11f;
        }
                  
        displayButtons[oldIndex].Highlight(false);
        displayButtons[_id].Highlight(true);
        oldIndex = _id;
    }

    void OnSelectButton(InputControlType _type, int _id)
    {        
        // False marks that a button was just selected and no key has been entered yet; OnEnterKey
        // passes it on and then sets it back to true.
        tempSelect = false;
        displayButtons[_id].Select();
    }

    void OnEnterKey(InputControlType _type, int _id)
    {
        // ChangeNewValue returns the item to its normal animation state. The highlight is
        // re-applied right after, and SetNameIcon redraws all entries with the new binding.
        displayButtons[_id].ChangeNewValue(_type, tempSelect);
        displayButtons[_id].Highlight(true);
        SetNameIcon();

        tempSelect = true;
    }

    void OnFinishBinding(InputControlType _type, int _id)
    {


    }
}
