/*
 * Plays stage-select sounds for the StageSelectManager assigned in the public field, adding
 * handlers in Awake and removing them in OnDestroy. If the field is unset, nothing is subscribed.
 * Navigation events use the menu event with select, back, action, woosh or stage-select switch
 * names. Confirming a stage stops the host main-menu event, plays the action sound, then plays a
 * host line chosen by stage. The online stage-select event plays an open-panel sound and schedules
 * a second panel sound two seconds later.
 */
using UnityEngine;

public class AudioUIStageSelect : AudioUIController
{
    /// <summary>
    /// Must be assigned before Awake runs, since handlers are attached only there; a value set
    /// later gets no subscriptions.
    /// </summary>
    public StageSelectManager stageSelectManager;

    // Use this for initialization
    void Awake()
    {
        if (stageSelectManager != null)
        {
            stageSelectManager.OnChangeSelected += OnChangeSelected;
            stageSelectManager.OnSelectButton += OnSelectButton;
            stageSelectManager.OnEnterScreen += OnEnterScreen;
            stageSelectManager.OnExitScreen += OnExitScreen;
            stageSelectManager.OnSwapScreen += OnSwapScreen;
            stageSelectManager.OnIntroJudgeNarration += IntroStage;

            stageSelectManager.OnDeselected += StageSelectManager_OnDeselected;

            stageSelectManager.OnStageSelectOnline += StageSelectManager_OnStageSelectOnline;
        }
    }

    /// <summary>
    /// All seven arguments are ignored; the same pair of sounds plays for either player and any
    /// presets.
    /// </summary>
    void StageSelectManager_OnStageSelectOnline(int _value1, int _value2, bool _isPlayer1, int _preset1, int _preset2, bool _enableInterventionP1, bool _enableInterventionP2)
    {
        PlaySwitchEvent(stageOnlineAudioEvent, stageOnlineSwitchGroup, openPanelEndSwitchName);

        // Invoke finds the method by its name string, so renaming SelectedRandomizePanel would
        // silence this call without a compile error.
        Invoke("SelectedRandomizePanel", 2);
    }

    void RandomizePanelInvoke()
    {
        PlaySwitchEvent(stageOnlineAudioEvent, stageOnlineSwitchGroup, randomizePanelEndSwitchName);
    }

    void SelectedRandomizePanel()
    {
        PlaySwitchEvent(stageOnlineAudioEvent, stageOnlineSwitchGroup, randomizeSelectedEndSwitchName);
    }

    void StageSelectManager_OnDeselected(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }

    public void OnChangeSelected(StageNavigationType _navigationType, int _index, int _subIndex, Stages stage)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    public void OnSelectButton(StageNavigationType _navigationType, int _index, int _subIndex, Stages stage)
    {
        // The host main-menu event is stopped before the action sound and stage announcement, so
        // it does not play over them.
        PlayEvent(hostMainMenuStopEvent);

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);

        // Example: Stages.Goryland adds hostGorylandSwitchName after the action sound, while None,
        // TutorialStage and any unlisted stage play only the action sound.
        switch (stage)
        {
            case Stages.None:
                break;
            case Stages.LastResort:
                PlaySwitchEvent(hostStageSelectEvent, hostStageSelectSwitchGroup, hostLastResortSwitchName);
                break;
            case Stages.TroningStage:
                PlaySwitchEvent(hostStageSelectEvent, hostStageSelectSwitchGroup, hostTrainingSwitchName);
                break;
            case Stages.TutorialStage:
                break;
            case Stages.Goryland:
                PlaySwitchEvent(hostStageSelectEvent, hostStageSelectSwitchGroup, hostGorylandSwitchName);
                break;
            case Stages.VIPGig:
                PlaySwitchEvent(hostStageSelectEvent, hostStageSelectSwitchGroup, hostVipGigSwitchName);
                break;
            case Stages.CrimsonStreet:
                PlaySwitchEvent(hostStageSelectEvent, hostStageSelectSwitchGroup, hostCrimsonStreetSwitchName);
                break;
            default:
                break;
        }
    }

    public void OnEnterScreen(StageNavigationType _navigationType, int _index, int _subIndex, Stages stage)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
    }

    /// <summary>
    /// Hooked to the manager's judge-narration event, it plays the host's go-to-stage line on the
    /// main-menu host event.
    /// </summary>
    public void IntroStage()
    {
        PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostGoToStage);
    }


    public void OnExitScreen(StageNavigationType _navigationType, int _index, int _subIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
    }

    /// <summary>
    /// A screen swap uses its own stage-select switch rather than the woosh played on enter and
    /// exit.
    /// </summary>
    public void OnSwapScreen(StageNavigationType _navigationType, int _index, int _subIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, stageSelectSwitchName);
    }

    void OnDestroy()
    {
        if (stageSelectManager != null)
        {
            stageSelectManager.OnChangeSelected -= OnChangeSelected;
            stageSelectManager.OnSelectButton -= OnSelectButton;
            stageSelectManager.OnEnterScreen -= OnEnterScreen;
            stageSelectManager.OnExitScreen -= OnExitScreen;
            stageSelectManager.OnSwapScreen -= OnSwapScreen;
            stageSelectManager.OnIntroJudgeNarration -= IntroStage;

            stageSelectManager.OnDeselected -= StageSelectManager_OnDeselected;

            stageSelectManager.OnStageSelectOnline -= StageSelectManager_OnStageSelectOnline;
        }
    }
}
