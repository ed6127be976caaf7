/*
 * Handles the warm-up menu screen: any connected player can move through the configured options,
 * confirm one, or back out to the main menu. Enabling shows the screen object and raises
 * OnEnterScreen 0.2 s later; disabling hides it and raises OnExitScreen. Each fixed step reads
 * every player's input, moves index within the warmupoptions array and raises events that UI
 * listeners respond to. Confirming starts a delayed transition to character select, the tutorial
 * or the advanced tutorial.
 */
using UnityEngine;

public class WarmupManager : NavegationManager
{

    public delegate void MainMenuInputEvents(int navigationIndex);
    public event MainMenuInputEvents OnChangeSelected;
    public event MainMenuInputEvents OnSelectButton;
    public event MainMenuInputEvents OnEnterScreen;
    public event MainMenuInputEvents OnExitScreen;

    public enum WarmupOptions
    {
        free,
        tutorial,
        advancedTutorial,
    }

    private GeneralManager gm;
    public GameObject warmupGO;
    private GutsPlayerManager gutsPlayerManager;

    public WarmupOptions[] warmupoptions;

    /// <summary>
    /// Selected position in warmupoptions; Navigate keeps it between 0 and Length - 1.
    /// </summary>
    private int index;

    void OnEnable()
    {
        warmupGO.SetActive(true);
        Invoke("EnterInvoke", .2f);
    }

    void OnDisable()
    {
        if(warmupGO != null)
        {
            warmupGO.SetActive(false);
        }
        
        Fire_ExitScreen(0);
    }

    void EnterInvoke()
    {
        Fire_EnterScreen(0);
    }

    void Start()
    {
        gm = FindObjectOfType<GeneralManager>();

        gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
    }

    void FixedUpdate()
    {
        // The player manager is fetched again while it is null, and the tick is skipped until it
        // exists.
        if (gutsPlayerManager == null)
        {
            gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
            return;
        }

        if (gutsPlayerManager.players.Count >= 1)
        {
            Navigate();
        }
    }

    void Navigate()
    {
        for (int i = 0; i < gutsPlayerManager.players.Count; i++)
        {
            // RoundToInt gives 1 only for values above 0.5, so a light tilt is ignored. Down wins
            // over up when both are held, and the inherited navDown and navUp flags gate repeats.
            if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Down.Value) == 1 && navDown)
            {
                if (index < warmupoptions.Length - 1)
                {
                    index++;
                    Fire_ChangeSelected(index);
                    ResetDownDelayed();
                }
            }
            else if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Up.Value) == 1 && navUp)
            {
                if (index > 0)
                {
                    index--;
                    Fire_ChangeSelected(index);
                    ResetUpDelayed();
                }
            }

            if (gutsPlayerManager.players[i].ConfirmWasPressed())
            {
                // The IsInvoking checks stop a second confirm from scheduling another transition
                // while one is pending. The free option goes through GoToCharSelectTraining, which
                // schedules SingleplayerCharSelect.
                if (!IsInvoking("GoToTutorial") && !IsInvoking("GoToAdvancedTutorial") && !IsInvoking("SingleplayerCharSelect"))
                {
                    Select();
                    Fire_SelectButton(index);
                }
            }
            else if (gutsPlayerManager.players[i].CancelWasPressed())
            {
                Deselect();
            }
        }
    }

    void Select()
    {
        switch (warmupoptions[index])
        {
            case WarmupOptions.free:
                GoToCharSelectTraining();
                break;
            case WarmupOptions.tutorial:
                Invoke("GoToTutorial", 1.5f);
                break;
            case WarmupOptions.advancedTutorial:
                Invoke("GoToAdvancedTutorial", 1.5f);
                break;
            default:
                break;
        }
    }

    void Deselect()
    {
        // Backing out clears any special mode, then returns to the main menu a second later.
        FlowControl.instance.specialMode = SpecialModes.None;
        FlowControl.instance.FireOnExitState(MenuStates.Intro);
        gm.CloseAll();
        Invoke("Menu", 1f);
    }

    void Menu()
    {
        gm.GoToMenu();
    }

    void GoToTutorial()
    {
        // The tutorial and advanced tutorial differ only in the section number stored before
        // StartGameTutorial.
        FlowControl.instance.tutorialSection = 8;
        FlowControl.instance.subTutorialSection = 1;
        FlowControl.instance.StartGameTutorial();
    }

    void GoToAdvancedTutorial()
    {
        FlowControl.instance.tutorialSection = 7;
        FlowControl.instance.subTutorialSection = 1;
        FlowControl.instance.StartGameTutorial();
    }

    void GoToCharSelectTraining()
    {
        gm.CloseAll();
        // Mode and special mode are set before the state event fires, so listeners already see the
        // practice settings. Character select opens 1.1 s later.
        FlowControl.instance.gameMode = GameModeType.SinglePlayer_Pratice;
        FlowControl.instance.specialMode = SpecialModes.None;
        FlowControl.instance.FireOnNewState(MenuStates.Training);
        Invoke("SingleplayerCharSelect", 1.1f);
    }

    void SingleplayerCharSelect()
    {
        gm.GoToCharSelect();
    }

    public void Fire_ChangeSelected(int _index)
    {
        if (OnChangeSelected != null)
        {
            OnChangeSelected(_index);
        }
    }

    public void Fire_SelectButton(int _index)
    {
        if (OnSelectButton != null)
        {
            OnSelectButton(_index);
        }
    }

    public void Fire_EnterScreen(int _index)
    {
        if (OnEnterScreen != null)
        {
            OnEnterScreen(_index);

        }
    }

    public void Fire_ExitScreen(int _index)
    {
        if (OnExitScreen != null)
        {
            OnExitScreen(_index);
        }
    }
}
