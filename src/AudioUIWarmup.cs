/*
 * Plays warm-up menu sounds from the WarmupManager on the same GameObject, adding handlers in
 * Awake and removing them in OnDestroy. Navigation events play the menu select, woosh and back
 * sounds. A button press plays the action sound, then a host line chosen from the warm-up option
 * at the pressed navigation index.
 */
using UnityEngine;

public class AudioUIWarmup : AudioUIController
{
    WarmupManager warmupmanager;

    // Use this for initialization
    void Awake()
    {
        warmupmanager = GetComponent<WarmupManager>();
        if(warmupmanager != null) {
            warmupmanager.OnChangeSelected += Warmupmanager_OnChangeSelected;
            warmupmanager.OnEnterScreen += Warmupmanager_OnEnterScreen;
            warmupmanager.OnExitScreen += Warmupmanager_OnExitScreen;
            warmupmanager.OnSelectButton += Warmupmanager_OnSelectButton;
        }

    }

    void Warmupmanager_OnSelectButton(int navigationIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);

        // navigationIndex indexes warmupoptions directly, so it must lie within that array's
        // range. Free plays the free-training line, and both tutorial options play the
        // advanced-tutorial line.
        switch (warmupmanager.warmupoptions[navigationIndex])
        {
            case WarmupManager.WarmupOptions.free:
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostChooseFreetraining);
                break;
            case WarmupManager.WarmupOptions.tutorial:
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostChooseTutorialAdvanced);
                break;
            case WarmupManager.WarmupOptions.advancedTutorial:
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostChooseTutorialAdvanced);
                break;
            // Options not listed play only the action sound.
            default:
                break;
        }
    }

    void Warmupmanager_OnExitScreen(int navigationIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }

    void Warmupmanager_OnEnterScreen(int navigationIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
    }

    void Warmupmanager_OnChangeSelected(int navigationIndex)
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    /// <summary>
    /// Guarded like Awake, so a missing WarmupManager is skipped on both ends.
    /// </summary>
    void OnDestroy()
    {
        if (warmupmanager != null)
        {
            warmupmanager.OnChangeSelected -= Warmupmanager_OnChangeSelected;
            warmupmanager.OnEnterScreen -= Warmupmanager_OnEnterScreen;
            warmupmanager.OnExitScreen -= Warmupmanager_OnExitScreen;
            warmupmanager.OnSelectButton -= Warmupmanager_OnSelectButton;
        }
    }
}
