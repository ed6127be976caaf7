/*
 * Plays the character select screen's menu sounds and the judge's narration from CharSelectManager
 * events. Awake subscribes six handlers only when the manager field is assigned, and OnDestroy
 * removes the same six. Two fields shape what plays: _oldIndex filters repeated cursor moves, and
 * _announce lets only the first enter-screen call through until the pick-a-fighter line plays.
 * Confirming a pick cancels any pending host announcement and plays the chosen character's name
 * line.
 */
using UnityEngine;

public class AudioUICharSelect : AudioUIController {

    public CharSelectManager charSelectManager;
    bool _announce = false;

    /// <summary>
    /// Starts at -1, so the first cursor move to any real index plays. It holds the last index seen
    /// from any player, because _player is not part of the check.
    /// </summary>
    private int _oldIndex = -1;

    void Awake() {

        if (charSelectManager != null) {
            charSelectManager.OnChangeSelectedAudio += OnChangeSelected;
            charSelectManager.OnSelectButton += OnSelectButton;
            charSelectManager.OnDeselectButtonAudio += OnDeselectButton;
            charSelectManager.OnEnterScreen += OnEnterScreen;
            charSelectManager.OnExitScreen += OnExitScreen;
            charSelectManager.OnIntroJudgeNarration += EnterScreenDelayedHostAnnounce;
        }
    }

    /// <summary>
    /// Posts the main menu narration stop event first, then the judge's name line for the given
    /// character through the character select switch group. None, and any value without a case,
    /// play nothing after the stop. Shao uses the dong switch name.
    /// </summary>
    void CharNameByIndex(int _index, Characters _char) {


        PlayEvent(hostMainMenuStopEvent);


        switch (_char) {

            case Characters.None:
                break;
            case Characters.Jack:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, jackCharSelectSwitchName);
                break;
            case Characters.Maromba:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, marombaCharSelectSwitchName);
                break;
            case Characters.Svet:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, svetCharSelectSwitchName);
                break;
            case Characters.Miranda:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, mirandaCharSelectSwitchName);
                break;
            case Characters.Risa:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, risaCharSelectSwitchName);
                break;
            case Characters.Samuel:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, samCharSelectSwitchName);
                break;
            case Characters.Shao:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, dongCharSelectSwitchName);
                break;
            case Characters.Ana:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, anaCharSelectSwitchName);
                break;
            case Characters.DBJudge:
                PlaySwitchEvent(hostCharSelectEvent, hostCharSelectSwitchGroup, judgeCharSelectSwitchName);
                break;
            default:
                break;
        }
    }

    public void OnChangeSelected(int _player, int _index) {


        // Example: indices 3, 3, 5 play the move sound twice, once for 3 and once for 5, and the
        // repeated 3 is dropped.
        if (_index != _oldIndex) {
            _oldIndex = _index;
            PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);

        }
    }

    void DelayedChange() {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
    }

    public void OnSelectButton(int _player, int _index, Characters _char) {

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);

        // Cancels by name any Invoke still pending for the host announcement, so that line cannot
        // start after a character is picked.
        CancelInvoke("EnterScreenDelayedHostAnnounce");


        CharNameByIndex(_index, _char);

    }

    void DelayedSelectFX() {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, charSelectSwitchName);
    }

    public void OnDeselectButton(int _player, int _index) {
        print("OnDeselectButton");
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }

    public void OnEnterScreen(int _player, int _index) {

        // The first call sets _announce, and later calls return here until
        // EnterScreenDelayedHostAnnounce clears it. Only player 0 plays the woosh, yet a first
        // call from another player still sets the flag and blocks player 0's woosh.
        if (_announce) {
            return;
        }
        _announce = true;
        if (_player == 0) { 
            PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
            
        }
    }

    void EnterScreenDelayedHostAnnounce() {
        PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostGoToCharSelect);
        _announce = false;
    }

    public void OnExitScreen(int _player, int _index) {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);

    }


    void OnDestroy() {
        if (charSelectManager != null) {
            charSelectManager.OnChangeSelectedAudio -= OnChangeSelected;
            charSelectManager.OnSelectButton -= OnSelectButton;
            charSelectManager.OnDeselectButtonAudio -= OnDeselectButton;
            charSelectManager.OnEnterScreen -= OnEnterScreen;
            charSelectManager.OnExitScreen -= OnExitScreen;
            charSelectManager.OnIntroJudgeNarration -= EnterScreenDelayedHostAnnounce;
        }
    }

}
