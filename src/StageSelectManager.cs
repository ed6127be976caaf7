/*
 * Runs the stage select screen. Each physics tick, Navigate reads each player's input to move
 * between stages, step through difficulty presets, or, in Custom state, choose one option for each
 * category such as hazard, host, time or weather. Confirming calls SelectOption, which writes the
 * scene, hazard, host intervention, time and weather into FlowControl and, offline, starts the
 * match 1.5 seconds later. In online modes the screen is held to presets and the local choice goes
 * out as a ScenarioSelectionMessage. The match then starts only when LoadScenarioFromMultiplayer
 * applies the server's decision. Listeners follow every change through the events declared at the
 * top.
 */
using UnityEngine;

public class StageSelectManager : NavegationManager
{
    public delegate void MainMenuEvent();
    public event MainMenuEvent OnTitleChange;
    public event MainMenuEvent OnIntroJudgeNarration;

    /// <summary>
    /// navigationType tells listeners which list the indices refer to: stages, presets, custom
    /// categories or options within a category.
    /// </summary>
    public delegate void StageSelectInputEvents(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex);
    public delegate void StageSelectInputSelectButtonEvent(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage);

    public event StageSelectInputSelectButtonEvent OnChangeSelected;
    public event StageSelectInputSelectButtonEvent OnDeselected;
    public event StageSelectInputSelectButtonEvent OnSelectButton;
    public event StageSelectInputSelectButtonEvent OnSelectAllButtons;
    public event StageSelectInputSelectButtonEvent OnEnterScreen;
    public event StageSelectInputEvents OnExitScreen;
    public event StageSelectInputEvents OnSwapScreen;

    public delegate void StageSelectInterventionEvent(bool value, Stages stage);
    public event StageSelectInterventionEvent OnSwapIntervention;
    
    /// <summary>
    /// When set, ActionX no longer switches between Presets and Custom.
    /// </summary>
    public bool lockPresetCustomFlow;
    public bool allowPresets;
    public bool allowCustomization;

    /// <summary>
    /// Carries both players' stage index, preset index and intervention flag, plus whether the
    /// local side counts as player 1.
    /// </summary>
    public delegate void StageSelectOnline(int _value1, int _value2, bool _isPlayer1, int _preset1, int _preset2, bool _enableInterventionP1, bool _enableInterventionP2);

    public event StageSelectOnline OnStageSelectOnline;

    /// <summary>
    /// Set once the local choice has been sent online; ConfirmStage then does nothing, and
    /// CheckSelection reads it.
    /// </summary>
    private bool isReady = false;

    public GameObject stageSelectMenuGO;

    GeneralManager gm;
    GutsPlayerManager gutsPlayerManager;

    /// <summary>
    /// Cursor into stageSelectSelectables; OnEnable does not reset it, so reopening the screen
    /// starts on the stage last highlighted.
    /// </summary>
    int navigationIndex;
    public Stages[] stageSelectSelectables;
    /// <summary>
    /// These four arrays list the options offered by each custom category, and a stored custom
    /// option index is a position in the matching array.
    /// </summary>
    public HazardLevel[] hazardLevel;
    public HostInterventionLevel[] hostInterventionLevel;
    public StageVisualTime[] stageVisualTime;
    public StageVisualWeather[] stageVisualWeather;

    /// <summary>
    /// presetIndex points into presetLevel; customIndex points into customLevel.
    /// </summary>
    int presetIndex, customIndex;
    /// <summary>
    /// customOptionIndex[i] is the option chosen for category customLevel[i], kept per category so
    /// moving between categories keeps earlier picks.
    /// </summary>
    int[] customOptionIndex;

    public PresetLevel[] presetLevel;
    public CustomLevel[] customLevel;
    /// <summary>
    /// Option count per category, filled in Start and used as the upper bound when stepping
    /// customOptionIndex.
    /// </summary>
    int[] customCategoryLength;

    /// <summary>
    /// One entry gives the time of day and weather used for a stage; SelectOption searches the list
    /// for the chosen stage.
    /// </summary>
    [System.Serializable]
    public class StagePresets
    {
        public Stages stage;
        public PresetLevel difficulty;
        public StageVisualTime timeOfDay;
        public StageVisualWeather weather;
    }

    /// <summary>
    /// SelectOption reads easyPresets, mediumPresets or hardPresets, depending on
    /// presetLevel[presetIndex].
    /// </summary>
    public StagePresets[] easyPresets;
    public StagePresets[] mediumPresets;
    public StagePresets[] hardPresets;

    public enum StageSelectState
    {
        Presets, Custom
    }
    /// <summary>
    /// Starts at Presets, the enum's first value.
    /// </summary>
    StageSelectState stageSelectState;

    /// <summary>
    /// Once SelectOption sets this, FixedUpdate stops calling Navigate.
    /// </summary>
    bool selectedOption;

    [HideInInspector]
    public bool enableIntervention = true;

    void Start()
    {
        gm = GameObject.FindObjectOfType<GeneralManager>();
        gutsPlayerManager = FlowControl.instance.gutsPlayerManager;

        // Both arrays follow customLevel's order. Example: customLevel {Hazard, Weather} with
        // three hazard levels and two weathers gives customCategoryLength {3, 2}; a category not
        // handled in the switch keeps length 0.
        customOptionIndex = new int[customLevel.Length];
        customCategoryLength = new int[customLevel.Length];
        for (int i = 0; i < customLevel.Length; i++)
        {
            switch (customLevel[i])
            {
                case CustomLevel.Hazard:
                    customCategoryLength[i] = hazardLevel.Length;
                    break;
                case CustomLevel.Host:
                    customCategoryLength[i] = hostInterventionLevel.Length;
                    break;
                case CustomLevel.Time:
                    customCategoryLength[i] = stageVisualTime.Length;
                    break;
                case CustomLevel.Weather:
                    customCategoryLength[i] = stageVisualWeather.Length;
                    break;
                default:
                    break;
            }
        }
    }

    void OnEnable()
    {
        stageSelectMenuGO.SetActive(true);
        // The preset cursor resets on each opening, and EnterInvoke runs 0.2 s later through
        // Invoke by name, so renaming it breaks the call silently.
        presetIndex = 0;
        Invoke("EnterInvoke", 0.2f);
    }

    void EnterInvoke()
    {
        Fire_EnterScreen(StageNavigationType.Stages, 0, 0, stageSelectSelectables[navigationIndex]);
        Fire_ChangeTitle();
        Fire_OnIntroJudgeNarration();
        // Highlights the current preset so the preset row matches presetIndex from the start.
        Fire_ChangeSelected(StageNavigationType.PresetOptions, presetIndex, 0, stageSelectSelectables[navigationIndex]);

        if(FlowControl.instance.IsMultiplayerMode)
        {
            // In multiplayer the current navigation is also sent over the network.
            NetworkingClientMessageController.Instance.SendCurrentNavigation();
        }
    }

    void OnDisable()
    {
        if (stageSelectMenuGO != null)
        {
            stageSelectMenuGO.SetActive(false);
        }
        Fire_ExitScreen(StageNavigationType.Stages, 0, 0);
    }

    void FixedUpdate()
    {
        // The player manager is fetched again on each tick until it exists; navigation then needs
        // at least one player and no confirmed selection.
        if (gutsPlayerManager == null)
        {
            gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
        }
        else
        {
            if (gutsPlayerManager.players.Count >= 1)
            {
                if (!selectedOption)
                    Navigate();
            }
        }
    }

    /// <summary>
    /// Navegação do Menu de seleção de cenário.
    /// </summary>
    /// 
    public void Navigate()
    {
        /// <summary>
        /// Navegação entre as opções do menu.
        /// </summary>
        if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            // Online play offers only presets, so Custom state is overridden on every call.
            stageSelectState = StageSelectState.Presets;
        }

        for (int i = 0; i < gutsPlayerManager.players.Count; i++)
        {
            //Stage Selection
            if (stageSelectState == StageSelectState.Presets && Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Down.Value) == 1 && navDown || Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Right.Value) == 1 && navRight)
            {
                // Because && binds tighter than ||, Right moves to the next stage in either state,
                // while Down does so only in Presets and so stays free for category moves in
                // Custom. Example with four stages: from 0 the cursor goes to 1, and at 3 the
                // press is ignored.
                if (navigationIndex < stageSelectSelectables.Length - 1)
                {
                    navigationIndex++;
                    Fire_ChangeSelected(StageNavigationType.Stages, navigationIndex, 0, stageSelectSelectables[navigationIndex]);
                    // Both delays are reset because either direction may have caused the move.
                    ResetDownDelayed();
                    ResetRightDelayed();

                }

            }
            else if (stageSelectState == StageSelectState.Presets && Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Up.Value) == 1 && navUp || Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Left.Value) == 1 && navLeft)
            {
                // Mirror of the case above for Up and Left, stopping at stage 0.
                if (navigationIndex > 0)
                {
                    navigationIndex--;
                    Fire_ChangeSelected(StageNavigationType.Stages, navigationIndex, 0, stageSelectSelectables[navigationIndex]);
                    ResetUpDelayed();
                    ResetLeftDelayed();
                }
            }


            //Verify which stage selection mode is activated
            //Selection Mode : Presets
            if (stageSelectState == StageSelectState.Presets)
            {
                //Select Preset Mode
                if (gutsPlayerManager.players[i].Actions.RightBumper.WasPressed)
                {
                    // The bumpers step through presetLevel without wrapping; Stages.None is sent
                    // because the event concerns the preset row, not a stage.
                    if (presetIndex < presetLevel.Length - 1)
                    {
                        presetIndex++;
                        print("Preset Level Selected: " + presetLevel[presetIndex].ToString());
                        Fire_ChangeSelected(StageNavigationType.PresetOptions, presetIndex, 0, Stages.None);
                    }
                }
                else if (gutsPlayerManager.players[i].Actions.LeftBumper.WasPressed)
                {
                    if (presetIndex > 0)
                    {
                        presetIndex--;
                        print("Preset Level Selected: " + presetLevel[presetIndex].ToString());
                        Fire_ChangeSelected(StageNavigationType.PresetOptions, presetIndex, 0, Stages.None);
                    }
                }
                else if (gutsPlayerManager.players[i].Actions.LeftTrigger.WasPressed)
                {
                    // LeftTrigger toggles host intervention, which SelectOption later turns into
                    // the preset's intervention level or None.
                    enableIntervention = !enableIntervention;
                    Fire_SwapIntervention(enableIntervention, stageSelectSelectables[navigationIndex]);
                }
            }
            //Selection Mode : Customize
            else if (stageSelectState == StageSelectState.Custom)
            {
                //Select Custom Category
                if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Down.Value) == 1 && navDown)
                {
                    // In Custom state, Up and Down walk the categories instead of the stages.
                    if (customIndex < customLevel.Length - 1)
                    {
                        customIndex++;
                        print("Custom Category Highlighted: " + customLevel[customIndex].ToString());
                        Fire_ChangeSelected(StageNavigationType.CustomCategories, customIndex, 0, Stages.None);
                        ResetDownDelayed();
                    }
                }
                else if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Up.Value) == 1 && navUp)
                {
                    if (customIndex > 0)
                    {
                        customIndex--;
                        print("Custom Category Selected: " + customLevel[customIndex].ToString());
                        Fire_ChangeSelected(StageNavigationType.CustomCategories, customIndex, 0, Stages.None);
                        ResetUpDelayed();
                    }
                }

                //Select Custom Option and Set Infos
                else if (gutsPlayerManager.players[i].Actions.RightBumper.WasPressed)
                {
                    // The bumpers change the option of the highlighted category within 0 to
                    // customCategoryLength minus 1. Example: Hazard with three levels, already at
                    // option 2, ignores another right bumper press.
                    if (customOptionIndex[customIndex] < customCategoryLength[customIndex] - 1)
                    {
                        customOptionIndex[customIndex]++;
                        print("Current Category: " + customLevel[customIndex].ToString() + " - Current Option: " + customOptionIndex[customIndex]);
                        Fire_ChangeSelected(StageNavigationType.CustomOptions, customIndex, customOptionIndex[customIndex], Stages.None);
                    }
                }
                else if (gutsPlayerManager.players[i].Actions.LeftBumper.WasPressed)
                {
                    if (customOptionIndex[customIndex] > 0)
                    {
                        customOptionIndex[customIndex]--;
                        print("Current Category: " + customLevel[customIndex].ToString() + " - Current Option: " + customOptionIndex[customIndex]);
                        Fire_ChangeSelected(StageNavigationType.CustomOptions, customIndex, customOptionIndex[customIndex], Stages.None);
                    }
                }
            }

            if (gutsPlayerManager.players[i].ConfirmWasPressed())
            {
                // Offline, every button is marked selected before the choice is applied; online,
                // only the local button event fires.
                if (FlowControl.instance.gameMode != GameModeType.Multiplayer_OnlineNormal && FlowControl.instance.gameMode != GameModeType.Multiplayer_OnlineRanked)
                {
                    Fire_OnSelectAllButtons(StageNavigationType.Stages, navigationIndex, 0, stageSelectSelectables[navigationIndex]);
                }

                // SelectOption writes the choice into FlowControl first, and listeners are then
                // told which stage was picked.
                SelectOption();

                Fire_SelectButton(StageNavigationType.Stages, navigationIndex, 0, stageSelectSelectables[navigationIndex]);

                if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
                {
                    // Online, the local pick is sent as message type 50: player ID 1 for the
                    // matchmaking client and 0 otherwise, plus stage index, preset index and
                    // intervention flag. The match starts only when the reply reaches
                    // LoadScenarioFromMultiplayer.
                    ScenarioSelectionMessage msg = new ScenarioSelectionMessage();
                    msg.playerID = MatchmakingController.Instance.isClient ? 1 : 0;
                    msg.scenarioID = navigationIndex;
                    msg.presetID = presetIndex;
                    msg.enableIntervention = enableIntervention;
                    isReady = true;
                    NetworkingClientMessageController.Instance.
                    SendCustomNetworkMessage(50, msg);
                }
            }
            else if (gutsPlayerManager.players[i].CancelWasPressed())
            {
                // Online, cancel is ignored, and the return also skips any remaining players for
                // this tick.
                if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
                {
                    return;
                }
                
                // Offline, cancel leaves the Versus state, closes screens and returns to character
                // select after one second.
                FlowControl.instance.FireOnExitState(MenuStates.Versus);
                Fire_OnDeselected(StageNavigationType.Stages, navigationIndex, 0, stageSelectSelectables[navigationIndex]);
                gm.CloseAll();
                Invoke("CharSelect", 1f);
            }
            else if(gutsPlayerManager.players[i].Actions.ActionX.WasPressed && !lockPresetCustomFlow)
            {

                // Online, the Presets and Custom switch is unavailable, and the return ends this
                // call.
                if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
                {
                    return;
                }
                
                // Toggles between Presets and Custom, then tells listeners the view changed.
                if(stageSelectState == StageSelectState.Presets)
                {
                    stageSelectState = StageSelectState.Custom;
                }
                else if(stageSelectState == StageSelectState.Custom)
                {
                    stageSelectState = StageSelectState.Presets;
                }
                Fire_SwapScreen(StageNavigationType.Stages, 0, 0);
            }
        }
    }

    /// <summary>
    /// Runs the same confirm sequence as the confirm button in Navigate but can be called from
    /// outside; isReady makes it a no-op once the online message has gone out.
    /// </summary>
    public void ConfirmStage()
    {
        if (!isReady)
        {
            if (FlowControl.instance.gameMode != GameModeType.Multiplayer_OnlineNormal && FlowControl.instance.gameMode != GameModeType.Multiplayer_OnlineRanked)
            {
                Fire_OnSelectAllButtons(StageNavigationType.Stages, navigationIndex, 0, stageSelectSelectables[navigationIndex]);
            }

            SelectOption();

            Fire_SelectButton(StageNavigationType.Stages, navigationIndex, 0, stageSelectSelectables[navigationIndex]);

            if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
            {
                ScenarioSelectionMessage msg = new ScenarioSelectionMessage();
                msg.playerID = MatchmakingController.Instance.isClient ? 1 : 0;
                msg.scenarioID = navigationIndex;
                msg.presetID = presetIndex;
                msg.enableIntervention = enableIntervention;
                isReady = true;
                NetworkingClientMessageController.Instance.
                SendCustomNetworkMessage(50, msg);
            }
        }
        
    }

    void CharSelect()
    {
        gm.GoToCharSelect();
    }

    /// <summary>
    /// Confirm Button in StageSelect Menu.
    /// </summary>
    public void SelectOption()
    {
        // The scene is set first. Clear and Sunset are the weather and time passed to the audio
        // names when no preset entry matches the stage.
        SetStageSelected(navigationIndex);
        StageVisualWeather weatherSelected = StageVisualWeather.Clear;
        StageVisualTime timeSelected = StageVisualTime.Sunset;
        if (stageSelectState == StageSelectState.Presets)
        {
            // Each difficulty sets the hazard level of the same name and the host intervention
            // level of the same name, or None when intervention is off.
            if (presetLevel[presetIndex] == PresetLevel.Easy)
            {
                SetHazardLevelSelected(HazardLevel.Easy);
                if(enableIntervention)
                {
                    SetHostInterventionLevelSelected(HostInterventionLevel.Easy);
                }
                else
                {
                    SetHostInterventionLevelSelected(HostInterventionLevel.None);
                }
                
                // The loop has no break, so if a stage appears twice in the list, the last
                // matching entry decides time and weather.
                for (int i = 0; i < easyPresets.Length; i++)
                {
                    
                    if(stageSelectSelectables[navigationIndex] == easyPresets[i].stage)
                    {
                        SetStageVisualTimeSelected(easyPresets[i].timeOfDay);
                        SetStageVisualWeatherSelected(easyPresets[i].weather);
                        weatherSelected = easyPresets[i].weather;
                        timeSelected = easyPresets[i].timeOfDay;
                    }
                }
            }
            else if (presetLevel[presetIndex] == PresetLevel.Medium)
            {
                SetHazardLevelSelected(HazardLevel.Medium);
                if (enableIntervention)
                {
                    SetHostInterventionLevelSelected(HostInterventionLevel.Medium);
                }
                else
                {
                    SetHostInterventionLevelSelected(HostInterventionLevel.None);
                }
                
                for (int i = 0; i < mediumPresets.Length; i++)
                {
                    
                    if(stageSelectSelectables[navigationIndex] == mediumPresets[i].stage)
                    {
                        SetStageVisualTimeSelected(mediumPresets[i].timeOfDay);
                        SetStageVisualWeatherSelected(mediumPresets[i].weather);
                        weatherSelected = mediumPresets[i].weather;
                        timeSelected = mediumPresets[i].timeOfDay;
                    }
                }
            }
            else if (presetLevel[presetIndex] == PresetLevel.Hard)
            {
                SetHazardLevelSelected(HazardLevel.Hard);
                if (enableIntervention)
                {
                    SetHostInterventionLevelSelected(HostInterventionLevel.Hard);
                }
                else
                {
                    SetHostInterventionLevelSelected(HostInterventionLevel.None);
                }
                
                for (int i = 0; i < hardPresets.Length; i++)
                {
                    
                    if(stageSelectSelectables[navigationIndex] == hardPresets[i].stage)
                    {
                        SetStageVisualTimeSelected(hardPresets[i].timeOfDay);
                        SetStageVisualWeatherSelected(hardPresets[i].weather);
                        weatherSelected = hardPresets[i].weather;
                        timeSelected = hardPresets[i].timeOfDay;
                    }
                }
            }

            // Audio stage names are set only on the preset path, from the matched or default time
            // and weather.
            FlowControl.instance.SetAudioStageNames(stageSelectSelectables[navigationIndex], timeSelected, weatherSelected);


            print(presetLevel[presetIndex] + " Preset Infos Set: " + FlowControl.instance.hazardLevel + " " + FlowControl.instance.hostInterventionLevel + " "
                + FlowControl.instance.stageVisualTime + " " + FlowControl.instance.stageVisualWeather);
        }
        else if (stageSelectState == StageSelectState.Custom)
        {
            // Each category's stored option index is applied through the int overloads. Example:
            // customLevel[0] = Hazard with customOptionIndex[0] = 2 sets FlowControl.hazardLevel
            // to hazardLevel[2].
            for (int i = 0; i < customLevel.Length; i++)
            {
                if (customLevel[i] == CustomLevel.Hazard)
                {
                    SetHazardLevelSelected(customOptionIndex[i]);
                }
                else if (customLevel[i] == CustomLevel.Host)
                {
                    SetHostInterventionLevelSelected(customOptionIndex[i]);
                }
                else if (customLevel[i] == CustomLevel.Time)
                {
                    SetStageVisualTimeSelected(customOptionIndex[i]);
                }
                else if (customLevel[i] == CustomLevel.Weather)
                {
                    SetStageVisualWeatherSelected(customOptionIndex[i]);
                }
            }
            print("Custom Infos Set: " + FlowControl.instance.hazardLevel + " " + FlowControl.instance.hostInterventionLevel + " "
                + FlowControl.instance.stageVisualTime + " " + FlowControl.instance.stageVisualWeather);
        }
        selectedOption = true;

        // Online, starting the match is left to LoadScenarioFromMultiplayer, so both sides start
        // from the server's decision.
        if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            return;
        }
        Invoke("StartGame", 1.5f);
    }

    //Selections

    public void SetHazardLevelSelected(HazardLevel _hazardLevel)
    {
        FlowControl.instance.hazardLevel = _hazardLevel;
    }

    /// <summary>
    /// Each int overload turns an option index into the value at that position of its inspector
    /// array, so the index must lie within that array.
    /// </summary>
    public void SetHazardLevelSelected(int _hazardIndex)
    {
        FlowControl.instance.hazardLevel = hazardLevel[_hazardIndex];
    }

    public void SetHostInterventionLevelSelected(HostInterventionLevel _hostInterventionLevel)
    {
        FlowControl.instance.hostInterventionLevel = _hostInterventionLevel;
    }

    public void SetHostInterventionLevelSelected(int _hostInterventionIndex)
    {
        FlowControl.instance.hostInterventionLevel = hostInterventionLevel[_hostInterventionIndex];
    }

    public void SetStageVisualTimeSelected(StageVisualTime _stageVisualTime)
    {
        FlowControl.instance.stageVisualTime = _stageVisualTime;
    }

    public void SetStageVisualTimeSelected(int _stageVisualTimeIndex)
    {
        FlowControl.instance.stageVisualTime = stageVisualTime[_stageVisualTimeIndex];
    }

    public void SetStageVisualWeatherSelected(StageVisualWeather _stageVisualWeather)
    {
        FlowControl.instance.stageVisualWeather = _stageVisualWeather;
    }

    public void SetStageVisualWeatherSelected(int _stageVisualWeatherIndex)
    {
        FlowControl.instance.stageVisualWeather = stageVisualWeather[_stageVisualWeatherIndex];
    }

    /// <summary>
    /// Set the stage selected
    /// </summary>
    /// <param name="stageIndex"></param>
    public void SetStageSelected(int stageIndex)
    {
        // ChangeGameplayScene receives the Stages value at that index, not the index itself.
        FlowControl.instance.ChangeGameplayScene(stageSelectSelectables[stageIndex]);
    }

    public void StartGame()
    {
        FlowControl.instance.StartGame();
    }

    #region ACTION EVENTS

    /// <summary>
    /// Evento "Vivo", que é chamado quando alguma opção seja selecionada.
    /// </summary>
    public void Fire_ChangeSelected(StageNavigationType _type, int _index, int _subIndex, Stages stage)
    {
        // Each Fire_ method invokes its event only when something has subscribed, so with no
        // listeners a call does nothing.
        if (OnChangeSelected != null)
            OnChangeSelected.Invoke(_type, _index, _subIndex, stage);
    }

    public void Fire_SelectButton(StageNavigationType _type, int _index, int _subIndex, Stages stage)
    {
        if (OnSelectButton != null)
            OnSelectButton.Invoke(_type, _index, _subIndex, stage);
    }

    public void Fire_OnDeselected(StageNavigationType _type, int _index, int _subIndex, Stages stage)
    {
        if (OnDeselected != null)
            OnDeselected.Invoke(_type, _index, _subIndex, stage);
    }
    public void Fire_OnSelectAllButtons(StageNavigationType _type, int _index, int _subIndex, Stages stage)
    {
        if (OnSelectAllButtons != null)
            OnSelectAllButtons.Invoke(_type, _index, _subIndex, stage);
    }

    public void Fire_EnterScreen(StageNavigationType _type, int _index, int _subIndex, Stages stage)
    {
        if (OnEnterScreen != null)
            OnEnterScreen.Invoke(_type, _index, _subIndex, stage);
    }

    public void Fire_ExitScreen(StageNavigationType _type, int _index, int _subIndex)
    {
        if (OnExitScreen != null)
            OnExitScreen.Invoke(_type, _index, _subIndex);
    }

    public void Fire_ChangeTitle()
    {
        if (OnTitleChange != null)
            OnTitleChange.Invoke();
    }

    public void Fire_OnIntroJudgeNarration()
    {
        if (OnIntroJudgeNarration != null)
            OnIntroJudgeNarration.Invoke();
    }

    public void Fire_SwapScreen(StageNavigationType _type, int _index, int _subIndex)
    {
        if (OnSwapScreen != null)
            OnSwapScreen.Invoke(_type, _index, _subIndex);
    }

    public void Fire_SwapIntervention(bool _value, Stages stage)
    {
        if (OnSwapIntervention != null)
            OnSwapIntervention.Invoke(_value, stage);
    }

    /// <summary>
    /// Arguments pass through unchanged; when called from LoadScenarioFromMultiplayer, _value1 and
    /// _value2 are the two entries of scenariosSelected.
    /// </summary>
    public void FireOnStageSelectOnline(int _value1, int _value2, bool _isPlayer1, int _preset1, 
        int _preset2, bool _enableInterventionP1, bool _enableInterventionP2)
    {
        if (OnStageSelectOnline != null)
            OnStageSelectOnline.Invoke(_value1,_value2,_isPlayer1, _preset1,_preset2,_enableInterventionP1,_enableInterventionP2);
    }

    #endregion

    #region Multiplayer

    public void LoadScenarioFromMultiplayer(ScenarioSelectionMessage msg)
    {
        // Null or out-of-range messages are dropped with a warning before any field is used as an
        // index.
        if (msg == null || !IsValidScenarioMessage(msg))
        {
            Debug.LogWarning("Ignoring scenario selection message with out of range values.");
            return;
        }

        // A valid message whose isSelected is false changes nothing.
        if(msg.isSelected)
        {
            Debug.Log("Scenario selected by server: "+msg.scenarioID+" | preset: "+msg.presetID+
                " | Intervention : " +msg.enableIntervention);
            // The server's choice overwrites the local cursors, so SelectOption applies the
            // server's stage, preset and intervention rather than the local ones.
            navigationIndex = msg.scenarioID;
            presetIndex = msg.presetID;
            enableIntervention = msg.enableIntervention;

            FlowControl.instance.SetPreset(presetLevel[msg.presetID]);
            // In online modes SelectOption returns before its own StartGame call, which leaves the
            // five-second start below as the only one.
            SelectOption();

            bool isPlayer1 = false;
            // The local side counts as player 1 when the chosen stage equals the first entry of
            // scenariosSelected. Example: {2, 4} with scenarioID 2 gives true, and if both entries
            // are equal the result is also true.
            if(msg.scenarioID == msg.scenariosSelected[0])
            {
                isPlayer1 = true;
            }
            else
            {
                isPlayer1 = false;
            }

            FireOnStageSelectOnline(msg.scenariosSelected[0], msg.scenariosSelected[1], 
            isPlayer1, msg.presetsSelected[0], msg.presetsSelected[1], msg.interventionSelected[0],msg.interventionSelected[1]);

            // StartGame runs five seconds later through Invoke by name.
            Invoke("StartGame", 5.0f);
            
        }
        
    }

    private bool IsValidScenarioMessage(ScenarioSelectionMessage msg)
    {
        // Unselected messages are accepted without checks, since LoadScenarioFromMultiplayer
        // ignores them.
        if (!msg.isSelected)
            return true;
        // Every index later used to read an array is bounds-checked here. Example: with five
        // stages, a scenarioID of 5 or -1 is rejected.
        if (msg.scenarioID < 0 || msg.scenarioID >= stageSelectSelectables.Length)
            return false;
        if (msg.presetID < 0 || msg.presetID >= presetLevel.Length)
            return false;
        // The three pair arrays need at least two entries each; interventionSelected holds flags,
        // so only its length is checked.
        if (msg.scenariosSelected == null || msg.scenariosSelected.Length < 2
            || msg.presetsSelected == null || msg.presetsSelected.Length < 2
            || msg.interventionSelected == null || msg.interventionSelected.Length < 2)
            return false;
        for (int i = 0; i < 2; i++)
        {
            if (msg.scenariosSelected[i] < 0 || msg.scenariosSelected[i] >= stageSelectSelectables.Length)
                return false;
            if (msg.presetsSelected[i] < 0 || msg.presetsSelected[i] >= presetLevel.Length)
                return false;
        }
        return true;
    }

    public bool CheckSelection()
    {
        // Disconnects in both branches and returns the opposite of isReady: false if the local
        // choice was already sent, true otherwise.
        if (isReady)
        {
            
            MatchmakingController.Instance.Disconnect(false);
            return false;
        }
        else
        {
            MatchmakingController.Instance.Disconnect(false);
            return true;
        }
        
    }
    #endregion
}
