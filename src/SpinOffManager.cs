/*
 * Drives the spin-off mode menu. Each physics tick it reads every connected player's input, moves
 * a highlight through spinOffSelectables, and raises C# events so view scripts can recolor
 * entries, change the description or react to purchases. Entries are paired by index with
 * inappItems, and each item's isLocked flag decides whether the locked or unlocked variant of an
 * event fires. Confirming a locked entry tries a purchase and starts the mode two seconds later;
 * confirming an unlocked one starts it at once. Either way FlowControl's game and special mode are
 * set before control passes to character select.
 */
using UnityEngine;

public class SpinOffManager : NavegationManager
{
    /// <summary>
    /// Every index event carries the position in spinOffSelectables and inappItems that it refers
    /// to.
    /// </summary>
    public delegate void MainMenuInputEvents(int navigationIndex);

    public event MainMenuInputEvents OnChangeSelected;
    public event MainMenuInputEvents OnChangeSelectedLocked;
    public event MainMenuInputEvents OnSelectButton;
    public event MainMenuInputEvents OnEnterScreen;
    public event MainMenuInputEvents OnEnterScreenLocked;
    public event MainMenuInputEvents OnExitScreen;
    public event MainMenuInputEvents OnExitScreenLocked;
    public event MainMenuInputEvents OnBuy;
    public event MainMenuInputEvents OnBuyFailed;

    /// <summary>
    /// Carries a text id such as subt_1hit, not display text; SetDescription chooses it.
    /// </summary>
    public delegate void MainMenuUIEvent(string _id);
    public event MainMenuUIEvent OnDescriptionChange;

    public GameObject spinOffGO;

    GeneralManager gm;
    GutsPlayerManager gutsPlayerManager;
    
    /// <summary>
    /// Shared cursor into both spinOffSelectables and inappItems, so the two arrays must list
    /// entries in the same order and inappItems must be at least as long.
    /// </summary>
    int navigationIndex;
    public SpinOffSelectables[] spinOffSelectables;

    public GutsInApp[] inappItems;

    public enum SpinOffSelectables
    {
        OneHit,
        Chaos
    }

    /// <summary>
    /// While true, FixedUpdate skips Navigate; a confirmed purchase sets it, and OnEnable and
    /// OnDisable clear it.
    /// </summary>
    bool selected;

    LanguageManager lang;

    // Use this for initialization
    void Start()
    {
        gm = GameObject.FindObjectOfType<GeneralManager>();
        gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
        selected = false;
        lang = new LanguageManager();
    }

    void OnEnable()
    {
        spinOffGO.SetActive(true);
        selected = false;
        // Invoke finds the method by its name string, so renaming EnterInvoke breaks this call
        // without a compile error.
        Invoke("EnterInvoke", 0.3f);
    }

    void EnterInvoke()
    {
        // Entry 0 gets an enter event and entry 1 an exit event, each in its locked variant when
        // the item is locked; the first check reads the item at navigationIndex.
        if (inappItems[navigationIndex].isLocked)
        {
            print("Fire_OnEnterScreenLocked");
            Fire_OnEnterScreenLocked(0);
        }
        else
        {
            print("Fire_EnterScreen");
            Fire_EnterScreen(0);
        }

        if (inappItems[1].isLocked)
        {
            Fire_OnExitScreenLocked(1);
        }
        else
        {
            Fire_ExitScreen(1);
        }

        // The description starts on OneHit, matching the enter event sent for entry 0.
        SetDescription(SpinOffSelectables.OneHit);
    }

    void OnDisable()
    {
        // Unity's == treats a destroyed object as null, so this also covers a spinOffGO that is
        // already gone during teardown.
        if (spinOffGO != null)
        {
            spinOffGO.SetActive(false);
        }

        selected = false;

        // The exit event always names entry 0, while the lock check reads the item at
        // navigationIndex.
        if (inappItems[navigationIndex].isLocked)
        {
            Fire_OnExitScreenLocked(0);
        }
        else
        {
            Fire_ExitScreen(0);
        }
    }

    void FixedUpdate()
    {
        // The player manager is fetched again on each tick until it exists, so input handling
        // waits for it.
        if (gutsPlayerManager == null)
        {
            gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
        }
        else
        {
            // Navigation needs at least one player and pauses while a purchase is pending.
            if (gutsPlayerManager.players.Count >= 1)
            {
                if (!selected)
                    Navigate();
            }
        }
    }

    void SetDescription(SpinOffSelectables _spinoff)
    {
        // Any enum value not handled below sends this initial id unchanged.
        string id = string.Empty;

        switch (_spinoff)
        {
            case SpinOffSelectables.OneHit:
                id = "subt_1hit";
                break;
            case SpinOffSelectables.Chaos:
                id = "subt_fullchaos";
                break;
            default:
                break;
        }

        Fire_ChangeDescription(id);
    }

    /// <summary>
    /// Navegação do Menu de modos especiais.
    /// </summary>
    public void Navigate()
    {
        /// <summary>
        /// Navegação entre as opções do menu.
        /// </summary>
        for (int i = 0; i < gutsPlayerManager.players.Count; i++)
        {

            //1
            if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Down.Value) == 1 && navDown)
            {
                //Check se é possível navegar para baixo, baseado na quanditade de opções.
                if (navigationIndex < spinOffSelectables.Length - 1)
                {
                    //Anda uma opção para baixo;
                    navigationIndex++;
                    //Set Cor da opção atual.
                    if (inappItems[navigationIndex].isLocked)
                    {
                        // Example with two entries: pressing down at index 0 moves the cursor to
                        // 1, fires the locked or unlocked highlight for 1 and switches the
                        // description to Chaos; at the last entry the press is ignored.
                        Fire_OnChangeSelectedLocked(navigationIndex);
                    }
                    else
                    {
                        Fire_ChangeSelected(navigationIndex);
                    }
                    
                    SetDescription(spinOffSelectables[navigationIndex]);
                    // Called only after an actual move, so a press at the last entry leaves the
                    // navDown gate as it was.
                    ResetDownDelayed();
                }

            }
            else if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Up.Value) == 1 && navUp)
            {
                //Check se é possível navegar para cima, baseado na quanditade de opções.
                if (navigationIndex > 0)
                {
                    //Anda uma opção para cima
                    navigationIndex--;

                    //Set Cor da opção atual.
                    if (inappItems[navigationIndex].isLocked)
                    {
                        // Mirror of the down case: from index 1 the cursor moves to 0, and at 0
                        // nothing happens.
                        Fire_OnChangeSelectedLocked(navigationIndex);
                    }
                    else
                    {
                        Fire_ChangeSelected(navigationIndex);
                    }
                    SetDescription(spinOffSelectables[navigationIndex]);
                    ResetUpDelayed();
                }
            }

            // Confirm and cancel are checked for each player in turn, so any player can buy, start
            // or leave.
            if (gutsPlayerManager.players[i].ConfirmWasPressed())
            {
                if (inappItems[navigationIndex].isLocked)
                {
                    // HasMoney decides the purchase; on success the money display is refreshed,
                    // OnBuy fires and SelectOption runs two seconds later through Invoke by name.
                    if (inappItems[navigationIndex].HasMoney())
                    {
                        GameObject.FindObjectOfType<UI_Data>().UpdateMoneyInfo();
                        Fire_OnBuy(navigationIndex);
                        Invoke("SelectOption", 2.0f);
                        // Stops FixedUpdate from calling Navigate until OnEnable or OnDisable
                        // clears the flag.
                        selected = true;
                    }
                    else
                    {
                        // Only the failure event fires, and navigation carries on as before.
                        Fire_OnBuyFailed(navigationIndex);
                    }
                }
                else
                {
                    SelectOption();
                }
            }
            else if ( gutsPlayerManager.players[i].CancelWasPressed())
            {
                DeselectOption();
            }
        }
    }

    /// <summary>
    /// Leaves the menu: clears the special mode, signals leaving the Intro state and closes
    /// screens; one second later Menu goes to the main menu and resets the cursor to 0.
    /// </summary>
    void DeselectOption()
    {
        FlowControl.instance.specialMode = SpecialModes.None;
        FlowControl.instance.FireOnExitState(MenuStates.Intro);
        gm.CloseAll();
        Invoke("Menu", 1.0f);
    }

    void Menu()
    {
        gm.GoToMenu();
        navigationIndex = 0;
    }

    /// <summary>
    /// Confirm Button in SpinOff Menu.
    /// </summary>
    public void SelectOption()
    {
        // The select event carries the chosen index, and the cursor is reset to 0 once the mode
        // starts so the next EnterInvoke reads entry 0.
        Fire_SelectButton(navigationIndex);

        switch (spinOffSelectables[navigationIndex])
        {
            case SpinOffSelectables.OneHit:
                StartOneHit();
                break;
            case SpinOffSelectables.Chaos:
                StartChaos();
                break;
            default:
                break;
        }

        navigationIndex = 0;
    }

    void CharSelect()
    {
        gm.GoToCharSelect();
    }

    /// <summary>
    /// Both start methods set the local versus game mode and differ only in the special mode;
    /// CharSelect runs 1.5 s after the screens close.
    /// </summary>
    public void StartOneHit()
    {
        FlowControl.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
        FlowControl.instance.specialMode = SpecialModes.OneHitDismember;
        FlowControl.instance.FireOnNewState(MenuStates.SpinOffVersus);
        gm.CloseAll();
        Invoke("CharSelect", 1.5f);
    }

    public void StartChaos()
    {
        FlowControl.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
        FlowControl.instance.specialMode = SpecialModes.FullChaos;
        FlowControl.instance.FireOnNewState(MenuStates.SpinOffVersus);
        gm.CloseAll();
        Invoke("CharSelect", 1.5f);
    }

    #region ACTION EVENTS

    /// <summary>
    /// Evento "Vivo", que é chamado quando alguma opção seja selecionada.
    /// </summary>
    public void Fire_ChangeSelected(int _index)
    {
        // Each Fire_ method invokes its event only when something has subscribed, so with no
        // listeners a call does nothing.
        if (OnChangeSelected != null)
            OnChangeSelected.Invoke(_index);
    }
    public void Fire_OnChangeSelectedLocked(int _index)
    {
        if (OnChangeSelectedLocked != null)
            OnChangeSelectedLocked.Invoke(_index);
    }

	public void Fire_SelectButton(int _index)
	{
		if (OnSelectButton != null)
			OnSelectButton.Invoke(_index);
	}

	
	public void Fire_EnterScreen(int _index)
	{
		if (OnEnterScreen != null)
			OnEnterScreen.Invoke(_index);
	}

	public void Fire_ExitScreen(int _index)
	{
		if (OnExitScreen != null)
			OnExitScreen.Invoke(_index);
	}

    public void Fire_OnEnterScreenLocked(int _index)
    {
        if (OnEnterScreenLocked != null)
            OnEnterScreenLocked.Invoke(_index);
    }

    public void Fire_OnExitScreenLocked(int _index)
    {
        if (OnExitScreenLocked != null)
            OnExitScreenLocked.Invoke(_index);
    }

    public void Fire_OnBuy(int _index)
    {
        if (OnBuy != null)
            OnBuy.Invoke(_index);
    }

    public void Fire_OnBuyFailed(int _index)
    {
        if (OnBuyFailed != null)
            OnBuyFailed.Invoke(_index);
    }

    public void Fire_ChangeDescription(string _id)
    {
        if (OnDescriptionChange != null)
            OnDescriptionChange.Invoke(_id);
    }
    #endregion
}
