/*
 * Gives the tutorial stage its music, ambience and UI sounds. Start finds the TutorialManager in
 * the scene, hooks five of its events to sound handlers and sets the gameplay music state to calm.
 * It then starts the stage music and two ambience loops. OnDestroy stops those three events and
 * unhooks the handlers, so a TutorialManager must exist by the time Start runs.
 */
using UnityEngine;

public class AudioTutorial : AudioUIController {

    private TutorialManager tutorialmanager;

    void Start() {
        tutorialmanager = GameObject.FindObjectOfType<TutorialManager>();
        tutorialmanager.OnAnimationIn += PlayUI;
        tutorialmanager.OnCompleteAction += PlayCompleted;
        tutorialmanager.OnPause += PlayWoosh;
        tutorialmanager.OnPauseCancel += PlayBack;
        tutorialmanager.OnPauseExit += PlayQuitAccept;
        SetState("music_gameplay_system", "calm");
        PlayEvent("Play_music_gameplay_traning_stage");
        PlayEvent("Play_amb_trainingstage_drone");
        PlayEvent("Play_amb_trainingstage_wind");
    }

    /// <summary>
    /// Pausing plays the gameplay woosh. Cancelling the pause plays the back press, and leaving
    /// plays the strong press.
    /// </summary>
    void PlayWoosh() {

        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, gutsMoveWooshSwitchName);
    }

    void PlayQuitAccept() {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);

    }

    void PlayBack() {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }

    void PlayUI() {
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, tutorialWoosh01SwitchName);
    }

    void PlayCompleted() {
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, tutorialWoosh02SwitchName);
    }
    void OnDestroy() {
        StopEvent("Play_music_gameplay_traning_stage", 1);
        StopEvent("Play_amb_trainingstage_drone", 1);
        StopEvent("Play_amb_trainingstage_wind", 1);
        tutorialmanager.OnAnimationIn -= PlayUI;
        tutorialmanager.OnCompleteAction -= PlayCompleted;
        tutorialmanager.OnPause -= PlayWoosh;
        tutorialmanager.OnPauseCancel -= PlayBack;
        tutorialmanager.OnPauseExit -= PlayQuitAccept;
    }

}
