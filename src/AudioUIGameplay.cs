/*
 * Drives the gameplay scene's audio by turning events from the fighting engine (UFE), the start
 * and end game screens, the pause manager and the host intervention system into calls to the
 * AudioUIController play, stop, pause and resume helpers. Awake loads the narration, gameplay UI
 * and menu banks and hooks intervention setup. Start finds any unassigned managers and subscribes
 * the handlers, and OnDestroy removes the same set and unloads the banks. Outside BaseTraining it
 * also follows the match: it plays host lines at stage intro, round start and death, and character
 * start and end lines whose event names are kept in actualVOStart and actualVOEnd so the next line
 * can stop the previous one. Flags stop the guts bar loop from restarting while it plays, limit
 * the freeze woosh to one per freeze and limit the host farewell to one per component.
 */
using UnityEngine;

/// <summary>
/// Audio lógica de iteración con fase de gameplay de locales y del SP.
/// </summary>
public class AudioUIGameplay : AudioUIController
{
    /// <summary>
    /// Start looks these manager references up in the scene when they are not set in the inspector;
    /// hostInterventionManager gets no such lookup, so it must be assigned for interventions to be
    /// heard.
    /// </summary>
    public UFE ufe;
    public HostInterventionManager hostInterventionManager;
    /// <summary>
    /// Set by OnSetup and kept only so that OnDestroy can remove the OnWarning handler from it.
    /// </summary>
    HostInterventionScript hostInterventionScript;
    public StartGameManager startmanager;
    public EndGameManager endgamemanager;
    /// <summary>
    /// Filled by Ufe_OnGameEnds; EndEnterScreen reads its playerNum in story mode.
    /// </summary>
    public GutsCharacterInfo winner;
    /// <summary>
    /// Private and never assigned before Start, so Start always looks it up in the scene.
    /// </summary>
    PauseManager pausemanager;

    public bool isTutorial; // Desactivar toda la capa de VO y judge stinger si es el tutorial

    /// <summary>
    /// When true, Start returns before any lookup or subscription, so no gameplay event reaches
    /// this component; Awake still loads the banks.
    /// </summary>
    bool debugMUTEAllSOUNDs = false;

    /// <summary>
    /// Per-player latch, set when that player's gauge first shows max and cleared when it drops
    /// while the loop runs, so the activation sound plays once per fill.
    /// </summary>
    bool _player1Active;
    bool _player2Active;
    /// <summary>
    /// True while the shared bar loop is playing; one loop covers both players.
    /// </summary>
    bool _loopActive;
    /// <summary>
    /// Latch so the freeze woosh and impact play once between a freeze start and its end.
    /// </summary>
    bool gutsPanelAudio;
    /// <summary>
    /// Set when the host farewell plays; nothing here resets it, so the farewell is heard at most
    /// once per component.
    /// </summary>
    bool _endingHostAudio;

    string actualVOEnd = string.Empty; // Controlar que VO de pasarela está en uso (En locales final de la batalla y en SP tanto inicio como fin)
    string actualVOStart = string.Empty; // Controlar que VO de pasarela está en uso (En locales final de la batalla y en SP tanto inicio como fin)

    /// <summary>
    /// Runs before Start, so the banks are loaded before Start subscribes any handler that posts
    /// events.
    /// </summary>
    void Awake()
    {
        // Host Intervention
        if (hostInterventionManager != null)
        {
            // Only the inspector reference is used here; the intervention script itself arrives
            // later through OnSetup.
            hostInterventionManager.OnSetup += OnSetup;
        }

        LoadSBs();
    }

    /// <summary>
    /// OnDestroy unloads each bank loaded here once, so the two lists must stay matched.
    /// </summary>
    void LoadSBs()
    {
        AkBankManager.LoadBank("gp_char_judge_narration", false, false);
        AkBankManager.LoadBank("ui_gameplay", false, false);
        AkBankManager.LoadBank("ui_menu", false, false);
    }

    void Start()
    {


        if (debugMUTEAllSOUNDs)
            return;

        // These fallback lookups only fill references left empty in the inspector.
        if (ufe == null)
            ufe = FindObjectOfType<UFE>();

        if (startmanager == null)
            startmanager = FindObjectOfType<StartGameManager>();

        if (endgamemanager == null)
            endgamemanager = FindObjectOfType<EndGameManager>();

        if (pausemanager == null)
            pausemanager = FindObjectOfType<PauseManager>();

        if (ufe != null)
        {
            ufe.OnGutsGaugeChange_parameters += UpdateGauge;

            // In BaseTraining the round, death and game-end handlers are not hooked, so there is
            // no host commentary, end line or winner record there; gauge, UI and menu sounds still
            // work.
            if (FlowControl.instance.gameMode != GameModeType.BaseTraining)
            {
                ufe.OnRoundBegins += RoundBegins;
                ufe.OnFigherDie += Die;
                ufe.OnGameEnds += Ufe_OnGameEnds;
            }

            ufe.OnRoundEnds += Ufe_OnRoundEnds;
            ufe.OnCombo += Combo;

            // Guts Spotlight Audio
            ufe.OnGutsFreezeStart += GutsPanelAudio;
            ufe.OnGutsFreezeEnd += ResetPanelAudio;

            // Twitter Open/Close
            ufe.OnTwitterShow += TwitterOpen;
            ufe.OnTwitterHide += TwitterClosed;

            // Acceso general SFX UPoint
            ufe.OnUMoveFail += ErrorUpoint;
            ufe.OnUPointGainAudioFX += GainUpoint;
            ufe.OnUPointUse += UseUpoint;

            // Block
            ufe.OnGutsBlockConfirmed += GutsBlockConfirmed;
            ufe.OnGutsBlockFailed += GutsBlockFail;

            // Post Panel Media
            ufe.OnGutsPanelStart += GutsBlockPanel;

            // NO HEALING
            ufe.OnNoHealingFX += NoHealingSFX;
        }

        // Start Menu Dialogues
        if (startmanager != null)
        {
            // Stage and character intros are voiced only outside BaseTraining; the entry woosh and
            // its cancel below are hooked in every mode.
            if (FlowControl.instance.gameMode != GameModeType.BaseTraining)
            {
                // Initialize is overloaded; the delegate type of OnShowStageIntro selects the
                // three-argument version.
                startmanager.OnShowStageIntro += Initialize;
                startmanager.OnShowInterface += IntroCharacters;
            }

            startmanager.OnShowInterface += StartDelayedInfoUIEnter;
            // InfoUIExit is overloaded; the start and end managers' OnHideInterface delegate types
            // each pick their own version.
            startmanager.OnHideInterface += InfoUIExit;

        }

        // End Game Dialogues
        if (endgamemanager != null)
        {
            endgamemanager.OnShowInterface += EndGameDelayedInfoUIEnter;
            endgamemanager.OnEnterScreen += EndEnterScreen;
            endgamemanager.OnHideInterface += InfoUIExit;
            endgamemanager.OnChangeSelected += OnChangeSelected;
            endgamemanager.OnSelectButton += OnSelectButton;
            endgamemanager.OnDeselectButton += OnDeselectButton;
        }

        // Pausa
        if (pausemanager != null)
        {
            // Pause, resume and stop touch only the host voice and intervention events; the bar
            // loop and UI sounds are not handled here.
            pausemanager.OnPauseAudio += OnPause;
            pausemanager.OnResumeAudio += OnResume;
            pausemanager.OnStopAudio += OnStop;
        }

    }

    /// <summary>
    /// Host lines are paused, not stopped, so they can still be resumed; the gameplay bank load
    /// that RoundBegins made is released here, and the one from Awake keeps it until OnDestroy.
    /// </summary>
    void Ufe_OnRoundEnds(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        PauseEvent(hostVoiceOverEventName, 1);
        PauseEvent(hostInterventionEventName, 1);

        AkBankManager.UnloadBank("ui_gameplay");
    }

    void Ufe_OnGameEnds(GutsCharacterInfo _winner, GutsCharacterInfo loser)
    {
        winner = _winner; // Porque UFE no deja obtener en el OnGameEnds el evento de qué jugador ha ganado... Y necesito el winner para las lógicas
        return;
    }

    void Endgamemanager_OnShowThanks()
    {
        StopEvent(hostVoiceOverEventName, 1);
        StopEvent(loopBarAudioEventName, 0);
        StopEvent(musicExtraMenu, 0);
    }

    /// <summary>
    /// Called on each end-screen state change. It first stops the line recorded in actualVOEnd so
    /// two character lines never overlap, then plays the click woosh, then adds the state's own
    /// sound. For example, WinnerCamera plays the winner's win line and records its event, and the
    /// next call, for LoserCamera, stops that event before the loser's lose line starts.
    /// </summary>
    void EndGameDelayedInfoUIEnter(EndGameState endGameState, ControlsScript controlsScript)
    {
        if (!string.IsNullOrEmpty(actualVOEnd))
        {
            StopEvent(actualVOEnd, 1);
        }

        // Click
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);

        switch (endGameState)
        {
            case EndGameState.WinnerCamera:
                PlaySwitchEvent(endgamemanager.GetWinnerInfo().audioAssetInfo.voiceOverEventName, endgamemanager.GetWinnerInfo().audioAssetInfo.voiceOverGroupName, endgamemanager.GetWinnerInfo().audioAssetInfo.voiceOverEndWin);
                actualVOEnd = endgamemanager.GetWinnerInfo().audioAssetInfo.voiceOverEventName;

                InfoUIEnter();

                break;

            case EndGameState.LoserCamera:
                // LIMPIAR VO DEL GANADOR
                StopEvent(endgamemanager.GetWinnerInfo().audioAssetInfo.voiceOverEventName, 1);

                // INICIAR VO DEL PERDEDOR
                PlaySwitchEvent(endgamemanager.GetLoserInfo().audioAssetInfo.voiceOverEventName, endgamemanager.GetLoserInfo().audioAssetInfo.voiceOverGroupName, endgamemanager.GetLoserInfo().audioAssetInfo.voiceOverEndLose);
                actualVOEnd = endgamemanager.GetLoserInfo().audioAssetInfo.voiceOverEventName;

                InfoUIEnter();

                break;

            case EndGameState.HostCamera:
                // Click
                PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
                break;

            // Navigation adds nothing beyond the stop and the click above.
            case EndGameState.Navigation:

                break;
        }

    }

    /// <summary>
    /// Plays the entry woosh at once; the player and character arguments are not used.
    /// </summary>
    void StartDelayedInfoUIEnter(int _player, GutsCharacterInfo _characterInfo)
    {
        InfoUIEnter();
    }

    void InfoUIEnter()
    {
        // Woosh Entrada Pantalla Win/Lose
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, gutsMoveWooshSwitchName);
    }

    /// <summary>
    /// Cancels a pending delayed call by method name, so InfoUIEnter must keep that exact name.
    /// </summary>
    void InfoUIExit(int _player, GutsCharacterInfo _characterInfo)
    {
        CancelInvoke("InfoUIEnter");
    }

    /// <summary>
    /// End-screen overload with the same effect, matching the end manager's delegate type.
    /// </summary>
    void InfoUIExit(EndGameState endGameState, ControlsScript controlsScript)
    {
        CancelInvoke("InfoUIEnter");
    }

    /// <summary>
    /// Posts the host stop event, stops the previous character's start line so intros do not
    /// overlap, then plays this character's start line and records its event for RoundBegins to
    /// stop. A null character still stops the previous line but plays nothing new.
    /// </summary>
    void IntroCharacters(int player, GutsCharacterInfo _characterInfo)
    {
        PlayEvent(hostVoiceOverStopGameplay);

        if (!string.IsNullOrEmpty(actualVOStart))
        {
            StopEvent(actualVOStart, 1);
        }

        if (_characterInfo != null)
        {
            PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName, _characterInfo.audioAssetInfo.voiceOverGroupName, _characterInfo.audioAssetInfo.voiceOverStart);
            actualVOStart = _characterInfo.audioAssetInfo.voiceOverEventName;
        }

    }

    void TwitterOpen(TwitterObject _twitterObject)
    {
        // Woosh Open Twitter
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, twitterSwitchNameIN);
    }

    void TwitterClosed()
    {
        // Woosh Close Twitter
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, twitterSwitchNameOUT);
    }

    /// <summary>
    /// Keeps one shared loop for both gauges. Example: player 1 fills, so the activation sound
    /// plays, the loop starts and _loopActive is set; player 2 fills on a later call, so only
    /// player 2's activation plays; player 1 drops, so only _player1Active clears and a refill
    /// would replay activation; once both are below max, the end sound plays, the loop stops and
    /// both latches clear.
    /// </summary>
    void UpdateGauge(GutsCharacterInfo player1, GutsCharacterInfo player2)
    {
        // AUDIO DE ACTIVACIÓN
        if (!_player1Active && player1.hasMaxGauge)
        {
            PlayEvent(activeBarAudioEventName);
            _player1Active = true;
        }

        // AUDIO DE ACTIVACIÓN
        if (!_player2Active && player2.hasMaxGauge)
        {
            PlayEvent(activeBarAudioEventName);
            _player2Active = true;
        }

        // AUDIO LOOP DE BARRA GUTS
        if (!_loopActive)
        {
            if (player1.hasMaxGauge)
            {
                PlayEvent(loopBarAudioEventName);
                _loopActive = true;
            }

            if (player2.hasMaxGauge)
            {
                PlayEvent(loopBarAudioEventName);
                _loopActive = true;
            }

        }

        // AUDIO FINAL BARRA GUTS Y DESACTIVACIÓN AUDIOS
        if (_loopActive)
        {
            // De loop a end si se sale

            if (!player1.hasMaxGauge && !player2.hasMaxGauge)
            {
                PlayEvent(endBarAudioEventName);
                StopEvent(loopBarAudioEventName, 1);
                _loopActive = false;
            }

            // These resets run only if the loop was active when the call began, which includes the
            // call that has just stopped it.
            if (!player1.hasMaxGauge)
            {
                _player1Active = false;
            }

            if (!player2.hasMaxGauge)
            {
                _player2Active = false;
            }

        }

    }


    /// <summary>
    /// Stage intro handler; the players and the stage are not used, and only the host start line
    /// plays, and only outside the tutorial.
    /// </summary>
    void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        if (!isTutorial)
        {
            // HOST VOICE OVER DE ORIENTACIÓN A LA PARTIDA
            PlaySwitchEvent(hostVoiceOverEventName, hostVoiceOverGroupName, hostVoiceOverStartSwitchName);
        }
    }

    /// <summary>
    /// Plays the same host start line plus the intro woosh, both skipped in the tutorial.
    /// </summary>
    void Initialize()
    {
        if (!isTutorial)
        {
            PlaySwitchEvent(hostVoiceOverEventName, hostVoiceOverGroupName, hostVoiceOverStartSwitchName);
            PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, IntroWooshSwitchName);
        }
    }

    /// <summary>
    /// The argument is ignored; each round loads the gameplay bank again for Ufe_OnRoundEnds to
    /// release, stops the intro VO and host speech, then starts the commentary line.
    /// </summary>
    void RoundBegins(int newInt)
    {
        AkBankManager.LoadBank("ui_gameplay", false, false);

        if (!string.IsNullOrEmpty(actualVOStart))
        {
            StopEvent(actualVOStart, 1);
        }

        PlayEvent(hostVoiceOverStopGameplay);

        // HOST VOICE OVER DE ORIENTACIÓN A LA PARTIDA
        if (!isTutorial)
        {
            PlaySwitchEvent(hostVoiceOverEventName, hostVoiceOverGroupName, hostVoiceOverStartCommentarySwitchName);
        }
    }

    /// <summary>
    /// Winner and loser are not used. The intervention line stops first and the host-intervention
    /// stop event is posted. Outside the tutorial, the end-of-match host line and the menu
    /// transition sound then play.
    /// </summary>
    void Die(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        // HOST VOICE OVER DE FIN DE PARTIDA
        StopEvent(hostInterventionEventName, 0);
        PlayEvent(hostVoiceOverStopIntervention);

        if (!isTutorial)
        {
            PlaySwitchEvent(hostVoiceOverEventName, hostVoiceOverGroupName, hostVoiceOverEndSwitchName);
        }

        // TRANSICIÓN POST-INFO PARTIDA (DIE)
        if (!isTutorial)
        {
            PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, gameplayInfoSwitchName);
        }

        // Stops the bar loop without the end sound that UpdateGauge would play.
        StopEvent(loopBarAudioEventName, 1);
    }

    void OnSetup(HostInterventionScript _hostInterventionScript)
    {
        hostInterventionScript = _hostInterventionScript;
        hostInterventionScript.OnWarning += OnWarning;
    }

    /// <summary>
    /// Plays the panel-in woosh, schedules the panel-out woosh three seconds later, then picks the
    /// judge line switch from the intervention type. RemoveHazards and the three hazard speed,
    /// movement and spawn-time changes share one switch value. Blind, and any type not listed,
    /// plays no line, though the panel sounds still play.
    /// </summary>
    void OnWarning(HostInterventionType hostInterventionType)
    {
        HostInterventionPanelIN();

        DelayedHostInterventionPanelOut(3);

        switch (hostInterventionType)
        {
            case HostInterventionType.BoostGuts:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_01");
                break;
            case HostInterventionType.SpawnHazards:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_03");
                break;

            case HostInterventionType.RemoveHazards:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_04");
                break;

            case HostInterventionType.GutsFullBar:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_02");
                break;

            case HostInterventionType.ChangeHazardSpeeds:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_04");
                break;
            case HostInterventionType.ChangeHazardMovement:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_04");
                break;

            case HostInterventionType.Blind:
                break;

            case HostInterventionType.OneHitDismember:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_06");
                break;

            case HostInterventionType.DeliberateDismember:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_07");
                break;

            case HostInterventionType.DeactivateBlock:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_08");
                break;

            case HostInterventionType.DeactivateJump:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_09");
                break;

            case HostInterventionType.DeactivateHeal:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_10");
                break;

            case HostInterventionType.DoubleDismember:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_11");
                break;
            case HostInterventionType.ChangeHazardSpawnTime:
                PlaySwitchEvent(hostInterventionEventName, hostInterventionSwitchGroup, "judge_vo_int_04");
                break;
        }
    }

    void HostInterventionPanelIN()
    {
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, hostInterventionPanelInSwitchName);
    }

    void DelayedHostInterventionPanelOut(float _delay)
    {
        // Invoke finds the method by its name string, so renaming HostInterventionPanelOut
        // silently drops the panel-out sound.
        Invoke("HostInterventionPanelOut", _delay);
    }

    void HostInterventionPanelOut()
    {
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, hostInterventionPanelOutMoveSwitchName);
    }

    /// <summary>
    /// The woosh switch is the same one InfoUIEnter uses; the impact event is posted by its literal
    /// name.
    /// </summary>
    void GutsPanelAudio(float freezeTimer)
    {
        if (!gutsPanelAudio)
        {
            // Freeze Woosh
            PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, gutsMoveWooshSwitchName);
            PlayEvent("Play_ui_gameplay_gutsmove_impact");

            gutsPanelAudio = true;
        }

    }

    void ResetPanelAudio(float freezeTimer)
    {
        gutsPanelAudio = false;
    }

    /// <summary>
    /// End-screen menu sounds: deselect plays back, change plays select and select plays action;
    /// the player and index arguments are not used.
    /// </summary>
    public void OnDeselectButton(int player, int navigationIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }

    public void OnChangeSelected(int player, int navigationIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    public void OnSelectButton(int player, int navigationIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
    }

    /// <summary>
    /// All three U-point sounds share one event and differ only by switch; the player, the point
    /// used and the required count are not used.
    /// </summary>
    void GainUpoint(GutsCharacterInfo _player)
    {
        PlaySwitchEvent(uPointEventName, uPointSwitchGroup, uPointGainSwitchName);
    }

    void UseUpoint(GutsCharacterInfo _player, Upoints upoint)
    {
        PlaySwitchEvent(uPointEventName, uPointSwitchGroup, uPointUseSwitchName);
    }

    void ErrorUpoint(GutsCharacterInfo _player, int _uPointRequired)
    {
        PlaySwitchEvent(uPointEventName, uPointSwitchGroup, uPointErrorSwitchName);
    }

    public void NoHealingSFX()
    {
        print("NO HEALING SFX");
    }

    void GutsBlockPanel(GutsCharacterInfo player)
    {

    }

    /// <summary>
    /// A failed guts block plays the wrong switch, while a confirmed one plays the shield switch
    /// through GutsBlockDeniedSFX.
    /// </summary>
    void GutsBlockFail(GutsCharacterInfo player)
    {
        PlaySwitchEvent(gutsBlockEventName, gutsBlockSwitchGroup, gutsBlockWrongSwitchName);
    }

    void GutsBlockConfirmed(GutsCharacterInfo player)
    {
        GutsBlockDeniedSFX();
    }

    void GutsBlockDeniedSFX()
    {
        PlaySwitchEvent(gutsBlockEventName, gutsBlockSwitchGroup, gutsBlockShieldSwitchName);
    }

    /// <summary>
    /// Sets the master volume RTPC on this component's GameObject; the last argument is the value
    /// change duration passed to the sound engine.
    /// </summary>
    public void SetMasterVolume(float _value)
    {
        AkSoundEngine.SetRTPCValue("audio_options_volume_master", _value, this.gameObject, 1);
    }

    /// <summary>
    /// Outside story mode, each entry stops the recorded end line, plays the host farewell once and
    /// starts the extra menu music. In story mode it acts only when winner.playerNum is 2: it stops
    /// the line and plays the farewell, but starts no music. In that mode winner must already have
    /// been set by Ufe_OnGameEnds.
    /// </summary>
    void EndEnterScreen(int player, int navigationIndex)
    {
        if (FlowControl.instance.gameMode != GameModeType.SinglePlayer_StoryMode)
        {
            if (!string.IsNullOrEmpty(actualVOEnd))
            {
                StopEvent(actualVOEnd, 1);
            }

            // Bye Bye Host
            if (!_endingHostAudio)
            {
                PlaySwitchEvent(hostVoiceOverEventName, hostVoiceOverGroupName, hostVoiceOverEndCommentarySwitchName);
                _endingHostAudio = true;
            }

            // Extra Menus Music
            PlayEvent(musicExtraMenu);
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode && winner.playerNum == 2)
        {
            if (!string.IsNullOrEmpty(actualVOEnd))
            {
                StopEvent(actualVOEnd, 1);
            }

            // Bye Bye Host
            if (!_endingHostAudio)
            {
                PlaySwitchEvent(hostVoiceOverEventName, hostVoiceOverGroupName, hostVoiceOverEndCommentarySwitchName);
                _endingHostAudio = true;
            }

        }
    }

    void Combo(int combo, GutsCharacterInfo player, bool state)
    {
        return;
    }

    void OnPause()
    {
        PauseEvent(hostVoiceOverEventName, 1);
        PauseEvent(hostInterventionEventName, 1);
    }

    /// <summary>
    /// Resumes the same two events that OnPause pauses and that Ufe_OnRoundEnds pauses at each
    /// round end.
    /// </summary>
    void OnResume()
    {
        ResumeEvent(hostVoiceOverEventName, 1);
        ResumeEvent(hostInterventionEventName, 1);
    }

    void OnStop()
    {
        StopEvent(hostVoiceOverEventName, 0);
        StopEvent(hostInterventionEventName, 0);
    }

    /// <summary>
    /// Mirrors Start, removing the same handlers under the same BaseTraining condition, then
    /// unloads the three Awake banks. Removing a handler that was never added, as after the debug
    /// early return in Start, has no effect in C#.
    /// </summary>
    void OnDestroy()
    {
        // The loop and the extra menu music are stopped before the banks are unloaded.
        StopEvent(loopBarAudioEventName, 0);
        StopEvent(musicExtraMenu, 0);

        // Host Intervention

        if (hostInterventionManager != null)
        {
            hostInterventionManager.OnSetup -= OnSetup;
        }

        if (hostInterventionScript != null)
        {
            hostInterventionScript.OnWarning -= OnWarning;
        }

        if (ufe != null)
        {
            ufe.OnGutsGaugeChange_parameters -= UpdateGauge;

            if (FlowControl.instance.gameMode != GameModeType.BaseTraining)
            {
                ufe.OnRoundBegins -= RoundBegins;
                ufe.OnFigherDie -= Die;
                ufe.OnGameEnds -= Ufe_OnGameEnds;
            }

            ufe.OnRoundEnds -= Ufe_OnRoundEnds;
            ufe.OnCombo -= Combo;

            // Guts Spotlight Audio
            ufe.OnGutsFreezeStart -= GutsPanelAudio;
            ufe.OnGutsFreezeEnd -= ResetPanelAudio;

            // Twitter Open/Close
            ufe.OnTwitterShow -= TwitterOpen;
            ufe.OnTwitterHide -= TwitterClosed;

            // Acceso general SFX UPoint
            ufe.OnUMoveFail -= ErrorUpoint;
            ufe.OnUPointGainAudioFX -= GainUpoint;
            ufe.OnUPointUse -= UseUpoint;

            // Block
            ufe.OnGutsBlockConfirmed -= GutsBlockConfirmed;
            ufe.OnGutsBlockFailed -= GutsBlockFail;

            // Post Panel Media
            ufe.OnGutsPanelStart -= GutsBlockPanel;

            // NO HEALING
            ufe.OnNoHealingFX -= NoHealingSFX;
        }

        // Start Menu Dialogues
        if (startmanager != null)
        {
            if (FlowControl.instance.gameMode != GameModeType.BaseTraining)
            {
                startmanager.OnShowStageIntro -= Initialize;
                startmanager.OnShowInterface -= IntroCharacters;
            }

            startmanager.OnShowInterface -= StartDelayedInfoUIEnter;
            startmanager.OnHideInterface -= InfoUIExit;

        }

        // End Game Dialogues
        if (endgamemanager != null)
        {
            endgamemanager.OnShowInterface -= EndGameDelayedInfoUIEnter;
            endgamemanager.OnEnterScreen -= EndEnterScreen;
            endgamemanager.OnHideInterface -= InfoUIExit;
            endgamemanager.OnChangeSelected -= OnChangeSelected;
            endgamemanager.OnSelectButton -= OnSelectButton;
            endgamemanager.OnDeselectButton -= OnDeselectButton;
        }

        // Pausa
        if (pausemanager != null)
        {
            pausemanager.OnPauseAudio -= OnPause;
            pausemanager.OnResumeAudio -= OnResume;
            pausemanager.OnStopAudio -= OnStop;
        }

        AkBankManager.UnloadBank("gp_char_judge_narration");
        AkBankManager.UnloadBank("ui_menu");
        AkBankManager.UnloadBank("ui_gameplay");
    }
}
