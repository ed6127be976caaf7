/*
 * Turns spin-off screen events from a SpinOffManager into menu sound cues. The manager is never
 * looked up here, so it must be assigned before Awake runs, and Awake subscribes only when it is
 * set. The locked and unlocked versions of the selection, enter and exit events share one handler
 * each. Only OnSelectButton reads its index.
 */
using UnityEngine;

public class AudioSpinOff : AudioUIController {

    public SpinOffManager spinoffmanager;

    void Awake() {
        if (spinoffmanager != null) {
            spinoffmanager.OnChangeSelected += OnChangeSelected;
            spinoffmanager.OnChangeSelectedLocked += OnChangeSelected;
            spinoffmanager.OnSelectButton += OnSelectButton;
            spinoffmanager.OnEnterScreenLocked += OnEnterScreen;
            spinoffmanager.OnEnterScreen += OnEnterScreen;
            spinoffmanager.OnExitScreenLocked += OnExitScreen;
            spinoffmanager.OnExitScreen += OnExitScreen;
            spinoffmanager.OnBuy += Spinoffmanager_OnBuy;
            spinoffmanager.OnBuyFailed += Spinoffmanager_OnBuyFailed;
        }
    }

    /// <summary>
    /// A failed purchase plays the refuse switch and a successful one plays the accept switch, both
    /// on the shared menu event and group.
    /// </summary>
    private void Spinoffmanager_OnBuyFailed(int navigationIndex) {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, refuseSwitchName);
    }

    private void Spinoffmanager_OnBuy(int navigationIndex) {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, acceptsSwitchName);
    }

    void OnChangeSelected(int _index)     {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    /// <summary>
    /// Always plays the strong press. Index 0 adds the judge's one-hit narration and index 1 the
    /// full-chaos one, while any other index plays only the press.
    /// </summary>
    void OnSelectButton(int _index)     {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
        if (_index == 0) {
            PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostOneHit);
        }
        if (_index == 1) {
            PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostFullchaos);
        }
    }

    void OnEnterScreen(int _index)     {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
    }

    void OnExitScreen(int _index)     {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
    }

    void OnDestroy() {
        if (spinoffmanager != null) {
            spinoffmanager.OnChangeSelected -= OnChangeSelected;
            spinoffmanager.OnSelectButton -= OnSelectButton;
            spinoffmanager.OnEnterScreen -= OnEnterScreen;
            spinoffmanager.OnExitScreen -= OnExitScreen;
        }
    }
}
