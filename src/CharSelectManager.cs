/*
 * Drives the character select screen. Each FixedUpdate it notices players joining or leaving,
 * moves a cursor for slot 0 and slot 1 over charSelectSelectables, and handles confirm and cancel.
 * Once the needed slots are ready it counts readyTimer down and leaves for stage select or story
 * mode. For each slot it keeps a cursor in navigationIndex, a skin in colorIndex and a ready flag,
 * and it writes picks into FlowControl.instance. UI, audio and previews react only through the
 * public events. Online, the host owns slot 0 and the client owns slot 1; moves and picks go out
 * as messages, and the peer's come in through the public networking methods.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using InControl;
using UnityEngine.UI;

/// <summary>
/// The navLeft/navRight/navUp/navDown flags, their P2 variants and the Reset...Delayed calls come
/// from NavegationManager. Every cursor move here needs the matching flag to be true, and then
/// calls the reset for the slot that moved.
/// </summary>
public class CharSelectManager : NavegationManager
{
    public delegate void MainMenuEvent();

    /// <summary>
    /// In these events, player is the slot (0 or 1) and navigationIndex is that slot's cursor into
    /// charSelectSelectables.
    /// </summary>
    public delegate void CharSelectInputEvents(int player, int navigationIndex);

    public delegate void CharSelectInputSelectedButtonEvent(int player, int navigationIndex, Characters chars);

    public delegate void CharSelectInputEventsGoToStage();

    public delegate void CharSelectDataEvents(int player, GutsCharacterInfo charInfo, int navigationIndex);

    public delegate void CharSelectChangeDifficulty(AIDifficultyLevel difficulty);

    /// <summary>
    /// ChangeSkin raises this with _isAlternative false, an empty name and white for the default
    /// skin. It passes true plus the colour group name for an alternative skin.
    /// </summary>
    public delegate void ChangeSkinHandler(int _player, string _skinName, bool _isAlternative, Color _skinColor);

    /// <summary>
    /// Raised on every cursor move, local or from the network. Fire_ChangeSelected follows it with
    /// OnUpdateData for the new index.
    /// </summary>
    public event CharSelectInputEvents OnChangeSelected;

    public event CharSelectInputEvents OnChangeSelectedAudio;

    public event CharSelectInputSelectedButtonEvent OnSelectButton;

    /// <summary>
    /// Raised by SelectOption before the ready flag changes, so it fires even when the slot was
    /// already ready. OnSelectButton fires after the flag is set.
    /// </summary>
    public event CharSelectInputSelectedButtonEvent OnSelectAllButtons;

    public event CharSelectInputEvents OnDeselectButton;

    public event CharSelectInputEvents OnDeselectButtonAudio;

    public event CharSelectInputEvents OnEnterScreen;

    public event CharSelectInputEvents OnSetupScreen;

    public event CharSelectInputEvents OnExitScreen;

    public event CharSelectInputEvents OnReturnScreen;

    public event CharSelectInputEvents OnCloseScreen;

    public event CharSelectInputEvents OnCharPreviewEnter;

    public event CharSelectInputEventsGoToStage OnStageSelect;

    public event MainMenuEvent OnTitleChange;

    public event MainMenuEvent OnIntroJudgeNarration;

    /// <summary>
    /// Carries the charInfos entry for a cursor index. Fire_ChangeSelected, Fire_EnterScreen,
    /// Fire_ReturnScreen and Fire_SetupScreen raise it, and so does a slot-1 join when
    /// p2StartEnable is false.
    /// </summary>
    public event CharSelectDataEvents OnUpdateData;

    public event CharSelectChangeDifficulty OnChangeDifficulty;

    public event ChangeSkinHandler OnChangeSkin;

    /// <summary>
    /// Found in Awake and used for every scene hand-off: CloseAll, then a delayed GoTo... call.
    /// </summary>
    private GeneralManager gm;

    public GameObject charSelectMenuGO;
    public GameObject storyCharSelectMenuGO;

    /// <summary>
    /// A slot counts as ready once its character is confirmed. If both flags are still true when
    /// the object is re-enabled, OnEnable takes the Return path instead of Setup.
    /// </summary>
    [HideInInspector]
    public bool isReadyP1, isReadyP2;
    /// <summary>
    /// While true, CheckNavigation and CheckConfirmation are skipped. Back and ExitScreen set it.
    /// Only the delayed ChangingScreensDisable scheduled in OnEnable clears it, so input stays
    /// blocked until the screen is enabled again.
    /// </summary>
    private bool changingScreens;

    [SerializeField]
    private GameObject pressStart;

    GutsPlayerManager gutsPlayerManager;

    /// <summary>
    /// Position in storyModeDifficultySelectables. The triggers step it, and it is clamped to that
    /// array's bounds.
    /// </summary>
    private int storyModeDifficultyIndex = 0;

    /// <summary>
    /// The order of this array defines the cursor indices. charInfos and charInfoManager.skinsInfos
    /// are read with the same index, so they must line up slot for slot with this array.
    /// </summary>
    public Characters[] charSelectSelectables;
    public AIDifficultyLevel[] storyModeDifficultySelectables;
    /// <summary>
    /// These record whether the enter event has already fired for a slot. CheckPlayersEntered
    /// compares them with the player manager each tick, so enter and exit events fire once per
    /// change and not every frame.
    /// </summary>
    private bool player1Entered = false;
    private bool player2Entered = false;
    public UIState P1UIState;
    public UIState P2UIState;
    /// <summary>
    /// Seconds of countdown after all needed slots are ready. It must be positive: with 0 the timer
    /// starts at 0, neither countdown branch runs, and the screen never exits.
    /// </summary>
    public float readyTimerMax;
    private float readyTimer;
    private CharInfoManager charInfoManager;
    /// <summary>
    /// Built by SetupCharInfos to run parallel to charSelectSelectables. Every Fire_ method that
    /// sends data indexes it, so it must exist before any cursor event.
    /// </summary>
    private GutsCharacterInfo[] charInfos;

    public VideoController videocontroller;

    /// <summary>
    /// Set in OnEnable when player 2 is already present. CheckPlayersEntered then uses the full
    /// enter path for slot 1; otherwise it sends only data and then calls FirePreviewEnterDelay.
    /// </summary>
    private bool p2StartEnable = false;

    private bool stopSending = false;
    /// <summary>
    /// Stored in a field so that SendCharSelMessage can resend the last built message without
    /// rebuilding it.
    /// </summary>
    private CharSelectionMessage charMsg;
    /// <summary>
    /// The last cursor value accepted from the peer. ChangeCharacterFromNetworking drops a message
    /// that repeats it, so the periodic resends do not fire the same move again.
    /// </summary>
    private int lastNavigationIndexFromNetworking;

    /// <summary>
    /// The cursor for each slot, indexed 0 and 1, always within 0..charSelectSelectables.Length-1.
    /// Navigate and the networking paths keep it there.
    /// </summary>
    int[] navigationIndex = new int[2];
    /// <summary>
    /// The skin choice for each slot. -1 means the default skin; 0 and above index
    /// skinsInfos[cursor].colors.
    /// </summary>
    int[] colorIndex = new int[2] { -1, -1 };

    /// <summary>
    /// charInfoManager must be found before SetupCharInfos runs, because that method reads it.
    /// FlowControl.instance must also already exist here.
    /// </summary>
    void Awake()
    {
        gm = FindObjectOfType<GeneralManager>();

        gutsPlayerManager = FlowControl.instance.gutsPlayerManager;

        charInfoManager = FindObjectOfType<CharInfoManager>();

        SetupCharInfos();
    }

    void OnEnable()
    {
        // Each enable starts both slots on the default skin. The two ChangeSkin calls below push
        // that choice to FlowControl and the listeners. With colorIndex at -1 the index argument
        // is not read.
        colorIndex[0] = -1;
        colorIndex[1] = -1;
        FlowControl.instance.selectedAltColor[0] = colorIndex[0];
        FlowControl.instance.selectedAltColor[1] = colorIndex[0];
        ChangeSkin(0, 0);
        ChangeSkin(0, 1);

        // Three cases. If nobody is ready, this is a fresh entry, so the picks are cleared and
        // Setup runs. If both are ready, the screen is being returned to after a completed pick,
        // so the flags are cleared and Return re-shows the old cursors. If only one slot is ready,
        // neither is scheduled.
        if (!isReadyP1 && !isReadyP2)
        {
            FlowControl.instance.selectedCharP1 = Characters.None;
            FlowControl.instance.selectedCharP2 = Characters.None;
            print("SetupSetupSetupSetup");
            // Setup is delayed 0.1 s. The input unlock at 0.2 s below then comes after the cursors
            // are placed.
            Invoke("Setup", 0.1f);
        }
        else if (isReadyP1 && isReadyP2)
        {
            isReadyP1 = false;
            isReadyP2 = false;

            // Invoke resolves the method by its string name, so renaming Return, Setup or any
            // other Invoke target breaks it without a compile error.
            Invoke("Return", 0.1f);
            print("Returning");
        }

        Invoke("ChangingScreensDisable", 0.2f);

        readyTimer = readyTimerMax;

        Fire_ChangeTitle();

        // In story mode only slot 0 exists: its cursor is put at 0 and the story menu object is
        // shown. The other modes show the shared menu.
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            navigationIndex[0] = 0;
            Fire_EnterScreen(0, navigationIndex[0]);
            Fire_OnIntroJudgeNarration();
            Fire_CharPreviewEnter(0, navigationIndex[0]);
            storyCharSelectMenuGO.SetActive(true);
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.LocalTraining)
        {
            charSelectMenuGO.SetActive(true);
            Fire_CharPreviewEnter(0, navigationIndex[0]);
            Fire_OnIntroJudgeNarration();
        }
        else//dois players
        {
            // In the two-player branch, preview events fire only for the slots whose players are
            // present now. p2StartEnable records that slot 1 was there from the start.
            charSelectMenuGO.SetActive(true);
            if (gutsPlayerManager.hasPlayer01)
            {
                Fire_CharPreviewEnter(0, navigationIndex[0]);
            }
            if (gutsPlayerManager.hasPlayer02)
            {
                Fire_CharPreviewEnter(1, navigationIndex[1]);
                p2StartEnable = true;
            }
            Fire_OnIntroJudgeNarration();
        }

        // The difficulty UI is synced to FlowControl's current level. The index is derived so that
        // the triggers in Navigate step from that level.
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            FireOnChangeDifficulty(FlowControl.instance.GetDifficulty());
            storyModeDifficultyIndex = GetDifficultyIndex(FlowControl.instance.GetDifficulty());
        }

        if (FlowControl.instance.IsMultiplayerMode)
        {
            // In online modes, entering the screen sends this side's current navigation to the
            // peer.
            NetworkingClientMessageController.Instance.SendCurrentNavigation();
        }
    }

    /// <summary>
    /// Maps Easy to 0, Normal to 1 and Hard to 2; any other level gives 0. The result indexes
    /// storyModeDifficultySelectables, so it only matches when that array lists the levels in this
    /// order.
    /// </summary>
    int GetDifficultyIndex(AIDifficultyLevel _diff)
    {
        int _index = 0;
        switch (_diff)
        {
            case AIDifficultyLevel.Easy:
                _index = 0;
                break;
            case AIDifficultyLevel.Normal:
                _index = 1;
                break;
            case AIDifficultyLevel.Hard:
                _index = 2;
                break;
            default:
                break;
        }
        return _index;
    }

    /// <summary>
    /// Hides whichever menu object OnEnable showed for the current mode. The null checks cover
    /// objects already destroyed when the scene unloads.
    /// </summary>
    void OnDisable()
    {
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            if (storyCharSelectMenuGO != null)
            {
                storyCharSelectMenuGO.SetActive(false);
            }
        }
        else
        {
            if (charSelectMenuGO != null)
            {
                charSelectMenuGO.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Entry and exit detection runs first so that the slot states are current. Input is read only
    /// while no screen change is pending. The ready countdown runs every tick, because it must keep
    /// counting once input stops.
    /// </summary>
    void FixedUpdate()
    {
        CheckPlayersEntered();

        if (!changingScreens)
        {
            CheckNavigation();
            CheckConfirmation();
        }
        CheckIfReady();
    }

    private void ChangingScreensDisable()
    {
        changingScreens = false;
    }

    /// <summary>
    /// Outside story mode, slot 0 starts at the first character and slot 1 at the last. For
    /// example, with 12 selectables the cursors are 0 and 11. Only slots whose player has entered
    /// get the setup events and skin reset.
    /// </summary>
    void Setup()
    {
        if (FlowControl.instance.gameMode != GameModeType.SinglePlayer_StoryMode)
        {
            navigationIndex[0] = 0;
            navigationIndex[1] = charSelectSelectables.Length - 1;
            if (player1Entered)
            {
                Fire_CharPreviewEnter(0, navigationIndex[0]);
                Fire_SetupScreen(0, navigationIndex[0]);
                ChangeSkin(navigationIndex[0], 0);
            }
            if (player2Entered)
            {
                Fire_CharPreviewEnter(1, navigationIndex[1]);
                Fire_SetupScreen(1, navigationIndex[1]);
                ChangeSkin(navigationIndex[1], 1);
            }
        }
        else
        {
            // In story mode the enter and preview events for slot 0 fire even if player 1 has not
            // entered yet. Setup events wait for entry.
            navigationIndex[0] = 0;
            Fire_EnterScreen(0, navigationIndex[0]);
            Fire_CharPreviewEnter(0, navigationIndex[0]);
            if (player1Entered)
            {
                Fire_SetupScreen(0, navigationIndex[0]);
                ChangeSkin(navigationIndex[0], 0);
            }
        }
    }

    /// <summary>
    /// Each selectable is matched to the info whose characterID equals it, so charInfos[j]
    /// describes charSelectSelectables[j]. If several infos share an ID, the last one wins. A
    /// selectable with no match leaves a null slot, and that null is what OnUpdateData passes on
    /// for it. If no CharInfoManager was found, charInfos stays null.
    /// </summary>
    void SetupCharInfos()
    {
        if (charInfoManager != null)
        {
            charInfos = new GutsCharacterInfo[charSelectSelectables.Length];
            for (int i = 0; i < charInfoManager.characterInfos.Length; i++)
            {
                for (int j = 0; j < charSelectSelectables.Length; j++)
                {
                    if (charInfoManager.characterInfos[i].characterID == charSelectSelectables[j])
                    {
                        charInfos[j] = charInfoManager.characterInfos[i];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Both slots get the return event, which also resends their data, at the cursors they had when
    /// they confirmed.
    /// </summary>
    void Return()
    {
        Fire_ReturnScreen(0, navigationIndex[0]);
        Fire_ReturnScreen(1, navigationIndex[1]);
    }

    void CheckPlayersEntered()
    {
        videocontroller.telaoAnim.SetTrigger("telao_dissolve_force");

        // Local versus treats each slot on its own: a joining player gets enter, preview and skin
        // events once, and a leaving player gets one exit event.
        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)//musti player local
        {
            if (gutsPlayerManager.hasPlayer01 && !player1Entered)
            {
                Fire_EnterScreen(0, navigationIndex[0]);
                Fire_CharPreviewEnter(0, navigationIndex[0]);
                ChangeSkin(navigationIndex[0], 0);
                player1Entered = true;
            }
            else if (!gutsPlayerManager.hasPlayer01 && player1Entered)
            {
                Fire_ExitScreen(0, navigationIndex[0]);
                player1Entered = false;
            }

            if (gutsPlayerManager.hasPlayer02 && !player2Entered)
            {
                // A joining player 2 always starts on the last character, whatever the cursor was
                // before.
                navigationIndex[1] = charSelectSelectables.Length - 1;
                if (!p2StartEnable)
                {
                    Fire_UpdateData(1, charInfos[navigationIndex[1]], 1);
                    FirePreviewEnterDelay();
                }
                else
                {
                    Fire_EnterScreen(1, navigationIndex[1]);
                    Fire_CharPreviewEnter(1, navigationIndex[1]);
                    ChangeSkin(navigationIndex[1], 1);
                }
                player2Entered = true;
            }
            else if (!gutsPlayerManager.hasPlayer02 && player2Entered)
            {
                Fire_ExitScreen(1, navigationIndex[1]);
                player2Entered = false;
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            int indexPlayer = MatchmakingController.Instance.isClient ? 1 : 0;
            // Online, both slots enter together as soon as the local player exists. The remote
            // slot also starts on the last character. Losing the local player exits both slots.
            if (gutsPlayerManager.hasPlayer01 && !player1Entered)
            {
                Fire_EnterScreen(0, navigationIndex[0]);
                Fire_CharPreviewEnter(0, navigationIndex[0]);
                player1Entered = true;

                navigationIndex[1] = charSelectSelectables.Length - 1;
                if (!p2StartEnable)
                {
                    Fire_UpdateData(1, charInfos[navigationIndex[1]], 1);
                    FirePreviewEnterDelay();
                }
                else
                {
                    Fire_EnterScreen(1, navigationIndex[1]);
                    Fire_CharPreviewEnter(1, navigationIndex[1]);
                }
                player2Entered = true;
            }
            else if (!gutsPlayerManager.hasPlayer01 && player1Entered)
            {
                Fire_ExitScreen(0, navigationIndex[0]);
                player1Entered = false;
                Fire_ExitScreen(1, navigationIndex[1]);
                player2Entered = false;
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.LocalTraining)//um player e ia
        {
            if (gutsPlayerManager.hasPlayer01 && !player1Entered)
            {
                Fire_EnterScreen(0, navigationIndex[0]);
                Fire_CharPreviewEnter(0, navigationIndex[0]);
                ChangeSkin(navigationIndex[0], 0);
                player1Entered = true;
            }
            else if (!gutsPlayerManager.hasPlayer01 && player1Entered)
            {
                Fire_ExitScreen(0, navigationIndex[0]);
                player1Entered = false;
            }

            // Against the AI, slot 1 is the opponent. It appears once player 1 confirms a
            // character and leaves again when player 1 cancels, so its enter and exit follow
            // isReadyP1 rather than a second controller.
            if (isReadyP1 && !player2Entered)
            {
                navigationIndex[1] = charSelectSelectables.Length - 1;
                Fire_EnterScreen(1, navigationIndex[1]);
                Fire_CharPreviewEnter(1, navigationIndex[1]);
                ChangeSkin(navigationIndex[1], 1);
                player2Entered = true;
            }
            else if (!isReadyP1 && player2Entered)
            {
                Fire_ExitScreen(1, navigationIndex[1]);
                player2Entered = false;
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            // Story mode tracks only slot 0.
            if (gutsPlayerManager.hasPlayer01 && !player1Entered)
            {
                Fire_EnterScreen(0, navigationIndex[0]);
                Fire_CharPreviewEnter(0, navigationIndex[0]);
                player1Entered = true;
            }
            else if (!gutsPlayerManager.hasPlayer01 && player1Entered)
            {
                Fire_ExitScreen(0, navigationIndex[0]);
                player1Entered = false;
            }
        }
    }

    /// <summary>
    /// Runs at once, with no delay: the preview event first, then the enter event, which also sends
    /// slot 1's data.
    /// </summary>
    private void FirePreviewEnterDelay()
    {
        Fire_CharPreviewEnter(1, navigationIndex[1]);
        Fire_EnterScreen(1, navigationIndex[1]);
    }

    /// <summary>
    /// Each mode decides which controller drives which slot. Navigation stops for a slot once it is
    /// ready.
    /// </summary>
    void CheckNavigation()
    {
        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)//musti player local
        {
            if (gutsPlayerManager.hasPlayer01)
            {
                if (!isReadyP1 && P1UIState == UIState.CharacterSelect)
                {
                    Navigate(0, 0);
                }
            }
            if (gutsPlayerManager.hasPlayer02)
            {
                if (!isReadyP2 && P2UIState == UIState.CharacterSelect)
                {
                    Navigate(1, 1);
                }
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            // Online, the single local controller 0 moves this side's own slot: slot 1 on a
            // client, slot 0 on the host.
            if (MatchmakingController.Instance.isClient)
            {
                if (!isReadyP2)
                    NavigateFromNetworking(0, 1, true);
            }
            else
            {
                if (!isReadyP1)
                    NavigateFromNetworking(0, 0, true);
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.LocalTraining)//um player e ia
        {
            // Against the AI, controller 0 moves slot 0 until it is ready, then moves slot 1 to
            // pick the opponent. Once both are ready it moves neither.
            if (gutsPlayerManager.hasPlayer01)
            {
                if (P1UIState == UIState.CharacterSelect)
                {
                    if (!isReadyP1 && !isReadyP2)
                    {
                        Navigate(0, 0);
                    }
                    else if (isReadyP1 && !isReadyP2)
                    {
                        Navigate(0, 1);
                    }
                }
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            if (gutsPlayerManager.hasPlayer01)
            {
                if (P1UIState == UIState.CharacterSelect && !isReadyP1)
                {
                    Navigate(0, 0);
                }
            }
        }
    }

    /// <summary>
    /// Blocks input, closes the screen, and after 0.8 s picks a destination. Either special mode
    /// goes to the spin-off select, training goes to the warmup menu, and everything else goes to
    /// the main menu. Each GoTo step adds its own 1 s delay after CloseAll.
    /// </summary>
    void Back()
    {
        changingScreens = true;
        Fire_CloseScreen(0, navigationIndex[0]);
        if (FlowControl.instance.specialMode == SpecialModes.FullChaos || FlowControl.instance.specialMode == SpecialModes.OneHitDismember)
        {
            Invoke("GoToSpinOff", 0.8f);
        }
        else
        {
            if (FlowControl.instance.gameMode == GameModeType.LocalTraining)
            {
                Invoke("GoToWarmup", 0.8f);
            }
            else
            {
                Invoke("GoToMenu", 0.8f);
            }
        }

        // Leaving local versus with two players drops the player whose playerControl_ID is 2, so
        // only the first player carries over.
        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
        {
            if (gutsPlayerManager.players.Count == 2)
            {
                gutsPlayerManager.RemovePlayer(gutsPlayerManager.players.Find(p => p.playerControl_ID == 2));
            }
        }

        Fire_OnDeselectButtonAudio(0, navigationIndex[0]);
    }

    /// <summary>
    /// Offline confirm and cancel. A confirm marks the slot's character as picked. A cancel clears
    /// a picked slot.
    /// </summary>
    void Confirmations()
    {
        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
        {
            if (gutsPlayerManager.hasPlayer01 && P1UIState == UIState.CharacterSelect)
            {
                if (gutsPlayerManager.players[0].ConfirmWasPressed() && !isReadyP1)
                {
                    SelectOption(0);
                }
                else if (gutsPlayerManager.players[0].CancelWasPressed() && isReadyP1)
                {
                    CancelCharSelected(0);
                }
            }

            if (gutsPlayerManager.hasPlayer02 && P2UIState == UIState.CharacterSelect)
            {
                if (gutsPlayerManager.players[1].ConfirmWasPressed() && !isReadyP2)
                {
                    SelectOption(1);
                }
                else if (gutsPlayerManager.players[1].CancelWasPressed() && isReadyP2)
                {
                    CancelCharSelected(1);
                }
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.LocalTraining)
        {
            if (P1UIState == UIState.CharacterSelect)
            {
                if (!isReadyP1 && !isReadyP2)
                {
                    if (gutsPlayerManager.players[0].ConfirmWasPressed())
                    {
                        SelectOption(0);
                    }
                    else if (gutsPlayerManager.players[0].CancelWasPressed())
                    {
                        CancelCharSelected(0);
                    }
                }
                else if (isReadyP1 && !isReadyP2)
                {
                    // After player 1 confirms against the AI, the same controller's next confirm
                    // picks the opponent, using slot 1's cursor.
                    if (gutsPlayerManager.players[0].ConfirmWasPressed())
                    {
                        SelectOption(1);
                    }
                    else if (gutsPlayerManager.players[0].CancelWasPressed())
                    {
                        CancelCharSelected(0);
                    }
                }
                else if (isReadyP1 && isReadyP2)
                {
                    // With both picked against the AI, cancel undoes only the opponent pick, so
                    // two cancels step all the way back.
                    if (gutsPlayerManager.players[0].CancelWasPressed())
                    {
                        CancelCharSelected(1);
                    }
                }
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            if (P1UIState == UIState.CharacterSelect)
            {
                if (!isReadyP1)
                {
                    if (gutsPlayerManager.players[0].ConfirmWasPressed())
                    {
                        SelectOption(0);
                    }
                    else if (gutsPlayerManager.players[0].CancelWasPressed())
                    {
                        CancelCharSelected(0);
                    }
                }
                else if (isReadyP1)
                {
                    // After a story pick, only cancel is handled; confirming again does nothing
                    // until the countdown exits.
                    if (gutsPlayerManager.players[0].CancelWasPressed())
                    {
                        CancelCharSelected(0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// With nobody ready, a cancel on controller 0 leaves the screen through Back, before the mode
    /// handlers see it. Online it is swallowed instead, so the screen cannot be left that way. With
    /// no players registered, no confirm or cancel is read.
    /// </summary>
    private void CheckConfirmation()
    {
        if (gutsPlayerManager.players.Count > 0)
        {
            if (!isReadyP1 && !isReadyP2 && P1UIState == UIState.CharacterSelect && gutsPlayerManager.players[0].CancelWasPressed())
            {
                if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
                {
                    return;
                }
                Back();
            }
            else if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
            {
                ConfirmationsMultiplayer();
            }
            else
            {
                Confirmations();
            }
        }
    }

    /// <summary>
    /// The state change and CloseAll happen at once. Stage select opens 1.5 s later through
    /// StageSelect.
    /// </summary>
    void GoToStageSelect()
    {
        FlowControl.instance.FireOnNewState(MenuStates.Stage);
        gm.CloseAll();
        Invoke("StageSelect", 1.5f);
    }

    /// <summary>
    /// Listeners hear OnStageSelect just before the general manager switches screens.
    /// </summary>
    void StageSelect()
    {
        Fire_GoToStageSelect();
        gm.GoToStageSelect();
    }

    /// <summary>
    /// The order matters: progress is reset, then the story is set up, then the game starts.
    /// </summary>
    void BeginStoryMode()
    {
        FlowControl.instance.ResetStoryModeProgress();
        FlowControl.instance.SetupStoryMode();
        FlowControl.instance.StartGameStoryMode();
    }

    void GoToTraining()
    {
        FlowControl.instance.ChangeGameplayScene(Stages.TroningStage);
        FlowControl.instance.StartGame();
    }

    /// <summary>
    /// These pairs follow one pattern: announce the exit state, close all menus, then open the
    /// target after 1 s.
    /// </summary>
    void GoToMenu()
    {
        FlowControl.instance.FireOnExitState(MenuStates.Intro);
        gm.CloseAll();
        Invoke("Menu", 1.0f);
    }

    void Menu()
    {
        gm.GoToMenu();
    }

    void GoToSpinOff()
    {
        FlowControl.instance.FireOnExitState(MenuStates.SpinOff);
        gm.CloseAll();
        Invoke("SpinOff", 1.0f);
    }

    void SpinOff()
    {
        gm.GoToSpinOffSelect();
    }

    void GoToWarmup()
    {
        FlowControl.instance.FireOnExitState(MenuStates.Warmup);
        gm.CloseAll();
        Invoke("Warmup", 1.0f);
    }

    void Warmup()
    {
        gm.GoToWarmupSubMenu();
    }

    /// <summary>
    /// A countdown that fires ExitScreen once. While all needed slots are ready, readyTimer drops
    /// by Time.deltaTime, which inside FixedUpdate is the fixed step. When it reaches 0 or below,
    /// ExitScreen runs and the timer is pinned at exactly 0, so the != 0 test stops a repeat. For
    /// example, readyTimerMax 0.5 with a 0.02 s step exits after about 25 ticks. Any slot becoming
    /// unready first refills the timer.
    /// </summary>
    void CheckIfReady()
    {
        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            if (isReadyP1 && isReadyP2 && P1UIState == UIState.CharacterSelect && P2UIState == UIState.CharacterSelect)//tinham 2 jogares prontos
            {
                if (readyTimer > 0.0f)
                {
                    readyTimer -= Time.deltaTime;
                }
                else if (readyTimer != 0.0f)
                {
                    ExitScreen();
                    readyTimer = 0.0f;
                }
            }
            else//algum nao esta pronto
            {
                if (readyTimer != readyTimerMax)
                {
                    readyTimer = readyTimerMax;
                }
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.LocalTraining)
        {
            // Against the AI, only player 1's UI state is checked, because one controller drives
            // both slots.
            if (isReadyP1 && isReadyP2 && P1UIState == UIState.CharacterSelect)//tinham 2 jogares prontos
            {
                if (readyTimer > 0.0f)
                {
                    readyTimer -= Time.deltaTime;
                }
                else if (readyTimer != 0.0f)
                {
                    ExitScreen();
                    readyTimer = 0.0f;
                }
            }
            else//algum nao esta pronto
            {
                if (readyTimer != readyTimerMax)
                {
                    readyTimer = readyTimerMax;
                }
            }
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            // Story mode needs only slot 0 to be ready.
            if (isReadyP1 && P1UIState == UIState.CharacterSelect)
            {
                if (readyTimer > 0.0f)
                {
                    readyTimer -= Time.deltaTime;
                }
                else if (readyTimer != 0.0f)
                {
                    ExitScreen();
                    readyTimer = 0.0f;
                }
            }
            else
            {
                if (readyTimer != readyTimerMax)
                {
                    readyTimer = readyTimerMax;
                }
            }
        }
    }

    /// <summary>
    /// Input is locked at once, so nobody can cancel during the 1.3 s before the next screen.
    /// Training goes to stage select like the versus modes. Any mode not listed schedules nothing,
    /// but input still stays locked.
    /// </summary>
    void ExitScreen()
    {
        changingScreens = true;
        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus || FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            Invoke("GoToStageSelect", 1.3f);
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            Invoke("BeginStoryMode", 1.3f);
        }
        else if (FlowControl.instance.gameMode == GameModeType.LocalTraining)
        {
            Invoke("GoToStageSelect", 1.3f);
        }
    }

    /// <summary>
    /// controller indexes gutsPlayerManager.players and player indexes the slot arrays; the two
    /// differ when controller 0 picks the AI's slot. Several directions can apply in one call, in
    /// the order right, left, up, down. Any move first resets the slot's skin to default.
    /// </summary>
    public void Navigate(int controller, int player)
    {
        bool _navLeft, _navRight, _navUp, _navDown;
        if (player == 1)
        {
            _navLeft = navLeft;
            _navRight = navRight;
            _navUp = navUp;
            _navDown = navDown;
        }
        else
        {
            _navLeft = navLeftP2;
            _navRight = navRightP2;
            _navUp = navUpP2;
            _navDown = navDownP2;
        }

        // An axis value is rounded, so only values above about 0.5 count as held.
        if (Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Right.Value) == 1 && _navRight)
        {
            if (navigationIndex[player] < charSelectSelectables.Length - 1)
            {
                // The reset call runs before the index changes, but with colorIndex at -1
                // ChangeSkin does not read the index. The new character therefore starts on its
                // default skin.
                colorIndex[player] = -1;
                ChangeSkin(navigationIndex[player], player);
                navigationIndex[player]++;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetRightDelayed(player);
            }
        }

        if (Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Left.Value) == 1 && _navLeft)
        {
            if (navigationIndex[player] > 0)
            {
                colorIndex[player] = -1;
                ChangeSkin(navigationIndex[player], player);
                navigationIndex[player]--;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetLeftDelayed(player);
            }
        }

        if (Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Up.Value) == 1 && _navUp)
        {
            // Up moves back five slots only if the result is still a valid index. For example, 7
            // goes to 2, while 3 stays put.
            if (navigationIndex[player] - 5 >= 0)
            {
                colorIndex[player] = -1;
                ChangeSkin(navigationIndex[player], player);
                navigationIndex[player] -= 5;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetUpDelayed(player);
            }
        }


        if (Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Down.Value) == 1 && _navDown)
        {
            // Down moves five slots while the result stays short of the last slot; otherwise it
            // jumps to the last slot. For example, with 12 selectables (0..11), 3 goes to 8, and 6
            // goes to 11 because 6+5 is not below 11.
            if (navigationIndex[player] + 5 < charSelectSelectables.Length - 1)
            {
                colorIndex[player] = -1;
                ChangeSkin(navigationIndex[player], player);
                navigationIndex[player] += 5;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetDownDelayed(player);
            }
            else
            {
                colorIndex[player] = -1;
                ChangeSkin(navigationIndex[player], player);
                navigationIndex[player] = charSelectSelectables.Length - 1;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetDownDelayed(player);
            }
        }

        // Only controller 0's triggers change the AI difficulty, and only in the vs-AI and story
        // modes. The index is clamped at both ends, and both the event and FlowControl are
        // updated.
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            if (gutsPlayerManager.players[0].Actions.RightTrigger.WasPressed)
            {
                if (storyModeDifficultyIndex < storyModeDifficultySelectables.Length - 1)
                {
                    storyModeDifficultyIndex++;
                    FireOnChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                    ChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                }
            }
            else if (gutsPlayerManager.players[0].Actions.LeftTrigger.WasPressed)
            {
                if (storyModeDifficultyIndex > 0)
                {
                    storyModeDifficultyIndex--;
                    FireOnChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                    ChangeDifficulty(storyModeDifficultySelectables[storyModeDifficultyIndex]);
                }
            }
        }

        // The right bumper searches forward from the current colour for the next unlocked one and
        // applies it. For example, from -1 with colours 0 locked and 1 unlocked, the index ends at
        // 1. If none is found, the index is restored from FlowControl's last applied colour, so a
        // locked colour is never left selected.
        if (gutsPlayerManager.players[controller].Actions.RightBumper.WasPressed)
        {
            bool hasChanged = false;
            while (colorIndex[player] < charInfoManager.skinsInfos[navigationIndex[player]].colors.Count - 1)
            {
                colorIndex[player]++;
                if (CheckSkin(navigationIndex[player], player))
                {
                    hasChanged = true;
                    ChangeSkin(navigationIndex[player], player);
                    break;
                }
            }
            if (!hasChanged)
            {
                colorIndex[player] = FlowControl.instance.selectedAltColor[player];
            }
        }
        else if (gutsPlayerManager.players[controller].Actions.LeftBumper.WasPressed)
        {
            bool hasChanged = false;
            // The left bumper searches backward. Reaching -1 always succeeds and applies the
            // default skin, so this search never falls through unless it starts at -1.
            while (colorIndex[player] > -1)
            {
                colorIndex[player]--;
                if (colorIndex[player] == -1)
                {
                    ChangeSkin(navigationIndex[player], player);
                    hasChanged = true;
                    break;
                }
                if (CheckSkin(navigationIndex[player], player))
                {
                    hasChanged = true;
                    ChangeSkin(navigationIndex[player], player);
                    break;
                }
            }
            if (!hasChanged)
            {
                colorIndex[player] = FlowControl.instance.selectedAltColor[player];
            }
        }
    }

    /// <summary>
    /// Reads whether the slot's current colour is unlocked, through its in-app ID. colorIndex must
    /// already be a valid index into that character's colours, which the bumper loops ensure.
    /// </summary>
    bool CheckSkin(int _index, int _player)
    {
        return FlowControl.instance.GetUnlockableData(charInfoManager.skinsInfos[_index].colors[colorIndex[_player]].skinInappID);
    }

    /// <summary>
    /// Stores the colour in FlowControl and tells listeners, using the group name and a colour from
    /// skinsInfos. A value of -1 maps to the default skin. Any other negative value changes
    /// nothing.
    /// </summary>
    void ChangeSkin(int _index, int _player)
    {
        if (colorIndex[_player] >= 0)
        {
            FlowControl.instance.selectedAltColor[_player] = colorIndex[_player];
            FireOnChangeSkin(_player, charInfoManager.skinsInfos[_index].GetColorGrpName(colorIndex[_player]), true, charInfoManager.skinsInfos[_index].GetColor(colorIndex[_player], 3));
        }
        else if (colorIndex[_player] == -1)
        {
            FlowControl.instance.selectedAltColor[_player] = -1;
            FireOnChangeSkin(_player, string.Empty, false, Color.white);
        }
    }

    /// <summary>
    /// Ready flags and FlowControl picks change only when the slot was not ready. Both selection
    /// events still fire either way.
    /// </summary>
    void SelectOption(int player)
    {
        Fire_OnSelectAllButtons(player, navigationIndex[player], charSelectSelectables[navigationIndex[player]]);
        if (player == 0)
        {
            if (!isReadyP1)
            {
                FlowControl.instance.selectedCharP1 = charSelectSelectables[navigationIndex[player]];
                isReadyP1 = true;
                print("isReadyP1 " + isReadyP1);
            }
        }
        else if (player == 1)
        {
            if (!isReadyP2)
            {
                FlowControl.instance.selectedCharP2 = charSelectSelectables[navigationIndex[player]];
                isReadyP2 = true;
                print("isReadyP2 " + isReadyP2);
            }
        }
        Fire_SelectButton(player, navigationIndex[player], charSelectSelectables[navigationIndex[player]]);
    }

    /// <summary>
    /// Clears the pick and ready flag only when the slot was ready. The deselect event fires even
    /// when nothing changed.
    /// </summary>
    void CancelCharSelected(int player)
    {
        if (player == 0)
        {
            if (isReadyP1)
            {
                FlowControl.instance.selectedCharP1 = Characters.None;
                isReadyP1 = false;
            }
        }
        else if (player == 1)
        {
            if (isReadyP2)
            {
                FlowControl.instance.selectedCharP2 = Characters.None;
                isReadyP2 = false;
            }
        }
        Fire_DeselectButton(player, navigationIndex[player]);
    }

    /// <summary>
    /// Only FlowControl's AI setting changes here; listeners are told separately through
    /// FireOnChangeDifficulty.
    /// </summary>
    private void ChangeDifficulty(AIDifficultyLevel _value)
    {
        FlowControl.instance.SetAIDifficulty(_value);
    }

    /// <summary>
    /// Each Fire_ wrapper raises its event only if someone subscribed, so firing with no listeners
    /// is harmless.
    /// </summary>
    public void FireOnChangeSkin(int _player, string _skinName, bool _isAlternative, Color _skinColor)
    {
        if (OnChangeSkin != null)
        {
            OnChangeSkin(_player, _skinName, _isAlternative, _skinColor);
        }
    }

    public void FireOnChangeDifficulty(AIDifficultyLevel difficulty)
    {
        if (OnChangeDifficulty != null)
        {
            OnChangeDifficulty(difficulty);
        }
    }


    /// <summary>
    /// After the selection event, the character data for the new index is pushed too, so any index
    /// passed here must be valid in charInfos.
    /// </summary>
    public void Fire_ChangeSelected(int _player, int _index)
    {
        if (OnChangeSelected != null)
        {
            OnChangeSelected(_player, _index);
        }
        Fire_UpdateData(_player, charInfos[_index], _index);
    }

    public void Fire_OnChangeSelectedAudio(int _player, int _index)
    {
        if (OnChangeSelectedAudio != null)
        {
            OnChangeSelectedAudio(_player, _index);
        }
    }

    public void Fire_SelectButton(int _player, int _index, Characters chars)
    {
        if (OnSelectButton != null)
        {
            OnSelectButton(_player, _index, chars);
        }
    }

    public void Fire_OnSelectAllButtons(int _player, int _index, Characters chars)
    {
        if (OnSelectAllButtons != null)
        {
            OnSelectAllButtons(_player, _index, chars);
        }
    }

    public void Fire_OnDeselectButtonAudio(int _player, int _index)
    {
        if (OnDeselectButtonAudio != null)
        {
            OnDeselectButtonAudio(_player, _index);
        }
    }

    public void Fire_DeselectButton(int _player, int _index)
    {
        if (OnDeselectButton != null)
        {
            OnDeselectButton(_player, _index);
        }
    }

    /// <summary>
    /// Entering also sends the character data, so an entering slot shows its details without a
    /// separate call.
    /// </summary>
    public void Fire_EnterScreen(int _player, int _index)
    {
        if (OnEnterScreen != null)
        {
            OnEnterScreen(_player, _index);
        }
        Fire_UpdateData(_player, charInfos[_index], _index);
    }

    public void Fire_CharPreviewEnter(int _player, int _index)
    {
        if (OnCharPreviewEnter != null)
        {
            OnCharPreviewEnter(_player, _index);
        }
    }

    public void Fire_GoToStageSelect()
    {
        if (OnStageSelect != null)
        {
            OnStageSelect();
        }
    }

    public void Fire_ExitScreen(int _player, int _index)
    {
        if (OnExitScreen != null)
        {
            OnExitScreen(_player, _index);
        }
    }

    public void Fire_ReturnScreen(int _player, int _index)
    {
        if (OnReturnScreen != null)
        {
            OnReturnScreen(_player, _index);
        }
        Fire_UpdateData(_player, charInfos[_index], _index);
    }

    public void Fire_SetupScreen(int _player, int _index)
    {
        if (OnSetupScreen != null)
        {
            OnSetupScreen(_player, _index);
        }
        Fire_UpdateData(_player, charInfos[_index], _index);
    }

    public void Fire_CloseScreen(int _player, int _index)
    {
        if (OnCloseScreen != null)
        {
            OnCloseScreen(_player, _index);
        }
    }

    public void Fire_UpdateData(int _player, GutsCharacterInfo _charInfo, int _index)
    {
        if (OnUpdateData != null)
        {
            OnUpdateData(_player, _charInfo, _index);
        }
    }

    public void Fire_ChangeTitle()
    {
        if (OnTitleChange != null)
        {
            OnTitleChange();
        }
    }

    public void Fire_OnIntroJudgeNarration()
    {
        if (OnIntroJudgeNarration != null)
        {
            OnIntroJudgeNarration();
        }
    }


    //*****************************************MULTIPLAYER VERSION**************************
    public void NavigateFromNetworking(int controller, int player, bool isLocal, int leftAction = 0, int rightAction = 0, int upAction = 0, int downAction = 0)
    {
        // A remote call is ignored if its slot is out of range or is this side's own slot, so the
        // peer cannot move the local cursor. Local calls skip both checks.
        if (isLocal == false)
        {
            if (player < 0 || player >= navigationIndex.Length)
            {
                return;
            }
            int indexPlayer = MatchmakingController.Instance.isClient ? 1 : 0;
            if (indexPlayer == player)
            {
                return;
            }
        }

        bool _navLeft, _navRight, _navUp, _navDown;
        if (player == 1)
        {
            _navLeft = navLeft;
            _navRight = navRight;
            _navUp = navUp;
            _navDown = navDown;
        }
        else
        {
            _navLeft = navLeftP2;
            _navRight = navRightP2;
            _navUp = navUpP2;
            _navDown = navDownP2;
        }

        // When local, the four direction values are read from the controller and override the
        // defaults. A remote call supplies them as parameters, each 1 for pressed.
        if (isLocal)
        {
            rightAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Right.Value);
            leftAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Left.Value);
            upAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Up.Value);
            downAction = Mathf.RoundToInt(gutsPlayerManager.players[controller].Actions.Down.Value);
        }

        // Unlike Navigate, these moves neither reset the skin nor handle bumpers or triggers. The
        // bounds rules are the same: five-step up, and a down move that clamps to the last slot.
        bool isMoving = false;
        if (rightAction == 1 && _navRight)
        {
            if (navigationIndex[player] < charSelectSelectables.Length - 1)
            {
                navigationIndex[player]++;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetRightDelayed(player);
                isMoving = true;
            }
        }

        if (leftAction == 1 && _navLeft)
        {
            if (navigationIndex[player] > 0)
            {
                navigationIndex[player]--;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetLeftDelayed(player);
                isMoving = true;
            }
        }

        if (upAction == 1 && _navUp)
        {
            if (navigationIndex[player] - 5 >= 0)
            {
                navigationIndex[player] -= 5;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetUpDelayed(player);
                isMoving = true;
            }
        }

        if (downAction == 1 && _navDown)
        {
            if (navigationIndex[player] + 5 < charSelectSelectables.Length - 1)
            {
                navigationIndex[player] += 5;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetDownDelayed(player);
                isMoving = true;
            }
            else
            {
                navigationIndex[player] = charSelectSelectables.Length - 1;
                Fire_ChangeSelected(player, navigationIndex[player]);
                Fire_OnChangeSelectedAudio(player, navigationIndex[player]);
                ResetDownDelayed(player);
                isMoving = true;
            }
        }

        // Only a local call that actually moved sends a message. Remote moves are applied without
        // being echoed back.
        if (isMoving && isLocal)
        {
            SendCharSelectMessage(controller, player, leftAction, rightAction, upAction, downAction);
        }
    }

    /// <summary>
    /// Builds message 48. player holds this side's own slot, index holds the controller, and
    /// navigationValue holds the cursor after the move, so the peer can set the absolute position.
    /// </summary>
    private void SendCharSelectMessage(int controller, int player, int leftAction = 0, int rightAction = 0, int upAction = 0, int downAction = 0)
    {
        charMsg = new CharSelectionMessage();
        charMsg.player = MatchmakingController.Instance.isClient ? 1 : 0;
        charMsg.index = controller;
        charMsg.leftAction = leftAction;
        charMsg.rightAction = rightAction;
        charMsg.upAction = upAction;
        charMsg.downAction = downAction;
        charMsg.navigationValue = navigationIndex[player];

        NetworkingClientMessageController.Instance.SendCustomNetworkMessage(48, charMsg);

        // The follow-up call reschedules itself every 0.5 s with no stop condition in this class.
        // A new move replaces any pending chain, so only one resend chain runs.
        CancelInvoke("SendCharSelMessage");
        Invoke("SendCharSelMessage", 0.5f);
    }

    /// <summary>
    /// Resends the same stored charMsg. The peer therefore keeps receiving the latest cursor value,
    /// which it ignores while that value is unchanged.
    /// </summary>
    private void SendCharSelMessage()
    {
        NetworkingClientMessageController.Instance.SendCustomNetworkMessage(48, charMsg);
        Invoke("SendCharSelMessage", 0.5f);
    }

    /// <summary>
    /// This sets the peer's cursor absolutely rather than replaying moves. Slot and index are
    /// range-checked, this side's own slot is refused, and a value equal to the last accepted one
    /// is dropped. No audio event is fired here.
    /// </summary>
    public void ChangeCharacterFromNetworking(int player, int navigationValue)
    {
        if (player < 0 || player >= navigationIndex.Length)
        {
            return;
        }
        if (navigationValue < 0 || navigationValue >= charSelectSelectables.Length)
        {
            return;
        }
        int indexPlayer = MatchmakingController.Instance.isClient ? 1 : 0;
        if (indexPlayer == player)
        {
            return;
        }
        if (lastNavigationIndexFromNetworking == navigationValue)
        {
            return;
        }

        lastNavigationIndexFromNetworking = navigationValue;
        navigationIndex[player] = navigationValue;
        Fire_ChangeSelected(player, navigationIndex[player]);
    }

    /// <summary>
    /// Each side reads its single local controller 0. The host confirms or cancels slot 0 and the
    /// client slot 1, each only while that slot's UI is in character select.
    /// </summary>
    private void ConfirmationsMultiplayer()
    {
        if (!MatchmakingController.Instance.isClient)
        {
            if (P1UIState == UIState.CharacterSelect)
            {
                if (gutsPlayerManager.players[0].ConfirmWasPressed() && !isReadyP1)
                {
                    SelectOptionMultiplayer(0, true);
                }
                else if (gutsPlayerManager.players[0].CancelWasPressed() && isReadyP1)
                {
                    CancelCharSelectedMultiplayer(0, true);
                }
            }
        }
        else
        {
            if (P2UIState == UIState.CharacterSelect)
            {
                if (gutsPlayerManager.players[0].ConfirmWasPressed() && !isReadyP2)
                {
                    SelectOptionMultiplayer(1, true);
                }
                else if (gutsPlayerManager.players[0].CancelWasPressed() && isReadyP2)
                {
                    CancelCharSelectedMultiplayer(1, true);
                }
            }
        }
    }

    /// <summary>
    /// Remote calls are validated as in NavigateFromNetworking. If the slot is already ready, the
    /// method returns early, with no message and no event. A local pick sends message 49 with
    /// choosing set to true.
    /// </summary>
    public void SelectOptionMultiplayer(int player, bool isLocal)
    {
        if (isLocal == false)
        {
            if (player < 0 || player >= navigationIndex.Length)
            {
                return;
            }
            int indexPlayer = MatchmakingController.Instance.isClient ? 1 : 0;
            if (player == indexPlayer)
            {
                return;
            }
        }
        // The pick is read from the slot's current cursor, so the cursor must already match the
        // peer's before a remote confirm arrives.
        if (player == 0)
        {
            if (!isReadyP1)
            {
                FlowControl.instance.selectedCharP1 = charSelectSelectables[navigationIndex[player]];
                isReadyP1 = true;
                print("isReadyP1 " + isReadyP1);
            }
            else
            {
                return;
            }
        }
        else if (player == 1)
        {
            if (!isReadyP2)
            {
                FlowControl.instance.selectedCharP2 = charSelectSelectables[navigationIndex[player]];
                isReadyP2 = true;
                print("isReadyP2 " + isReadyP2);
            }
            else
            {
                return;
            }
        }

        if (isLocal)
        {
            CharChooseMessage choosingMessage = new CharChooseMessage();
            choosingMessage.choosing = true;
            choosingMessage.player = player;
            NetworkingClientMessageController.Instance.SendCustomNetworkMessage(49, choosingMessage);
        }

        Fire_SelectButton(player, navigationIndex[player], charSelectSelectables[navigationIndex[player]]);
    }

    /// <summary>
    /// Only the slot range is checked, so a remote call can cancel either slot. A local cancel
    /// sends message 49 with choosing false, and the deselect event fires even if the slot was not
    /// ready.
    /// </summary>
    public void CancelCharSelectedMultiplayer(int player, bool isLocal)
    {
        if (player < 0 || player >= navigationIndex.Length)
        {
            return;
        }
        if (player == 0)
        {
            if (isReadyP1)
            {
                FlowControl.instance.selectedCharP1 = Characters.None;
                isReadyP1 = false;
                print("isReadyP1 " + isReadyP1);
            }
        }
        else if (player == 1)
        {
            if (isReadyP2)
            {
                FlowControl.instance.selectedCharP2 = Characters.None;
                isReadyP2 = false;
                print("isReadyP2 " + isReadyP2);
            }
        }

        if (isLocal)
        {
            CharChooseMessage choosingMessage = new CharChooseMessage();
            choosingMessage.choosing = false;
            choosingMessage.player = player;
            NetworkingClientMessageController.Instance.SendCustomNetworkMessage(49, choosingMessage);
        }

        Fire_DeselectButton(player, navigationIndex[player]);
    }

    /// <summary>
    /// Disconnects in every case. It returns false if this side had already confirmed a character
    /// and true if it had not.
    /// </summary>
    public bool CheckSelection()
    {
        if (MatchmakingController.Instance.isClient)
        {
            if (isReadyP2)//tinha escolhido personagem, banir
            {
                MatchmakingController.Instance.Disconnect(false);
                return false;
            }
        }
        else
        {
            if (isReadyP1)//tinha escolhido personagem, banir
            {
                MatchmakingController.Instance.Disconnect(false);
                return false;
            }
        }

        MatchmakingController.Instance.Disconnect(false);
        return true;
    }
}
