/*
 * Plays menu sounds for a settings screen. It listens to audio events from the MenuSettingsManager
 * on the same GameObject and to navigation events from every BindingController component on it.
 * Each handler ends in one of five methods, each passing a fixed switch name to PlaySwitchEvent
 * with the shared menu event and switch group. Awake caches the components it subscribes to so
 * that OnDestroy can unsubscribe from the same instances. Every sound is skipped until the scene's
 * GeneralManager reports initialized.
 */
using InControl;
using UnityEngine;

public class AudioUIMenuSettings : AudioUIController
{
    MenuSettingsManager menumanager;
    GeneralManager generalManager;

    /// <summary>
    /// Awake replaces this two-slot array with the result of GetComponents, so its length is the
    /// number of BindingController components on this GameObject, not two.
    /// </summary>
    BindingController[] controllers = new BindingController[2];

    // Use this for initialization
    void Awake()
    {
        menumanager = GetComponent<MenuSettingsManager>();
        // The sound methods read generalManager.initialized without a null check, so a
        // GeneralManager must exist in the scene before any of them fires.
        generalManager = FindObjectOfType<GeneralManager>();
        if(menumanager != null) {
            menumanager.AudioOnClick += Click;
            menumanager.AudioOnIntro += Intro;
            menumanager.AudioOnChangeNavigate += Navigate;
            menumanager.AudioOnBack += Back;
            menumanager.AudioOnChangeSlider += Sliders;
        }

        // GetComponents searches only this GameObject, so binding controllers on child or sibling
        // objects produce no sound here.
        controllers = GetComponents<BindingController>();
        for (int i = 0; i < controllers.Length; i++)
        {
            if (controllers[i] != null) {
                controllers[i].OnChangeSelected += AudioUIMenuSettings_OnChangeSelected;
                controllers[i].OnSelectButton += AudioUIMenuSettings_OnSelectButton;
                controllers[i].OnExitScreen += AudioUIMenuSettings_OnExitScreen;
            }
        }
    }

    /// <summary>
    /// Removes every handler added in Awake, so managers that outlive this object do not call into
    /// a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        if(menumanager != null) {
            menumanager.AudioOnClick -= Click;
            menumanager.AudioOnIntro -= Intro;
            menumanager.AudioOnChangeNavigate -= Navigate;
            menumanager.AudioOnBack -= Back;
            menumanager.AudioOnChangeSlider -= Sliders;
        }

        for (int i = 0; i < controllers.Length; i++)
        {
            if (controllers[i] != null) {
                controllers[i].OnChangeSelected -= AudioUIMenuSettings_OnChangeSelected;
                controllers[i].OnSelectButton -= AudioUIMenuSettings_OnSelectButton;
                controllers[i].OnExitScreen -= AudioUIMenuSettings_OnExitScreen;

            }
        }
    }

    /// <summary>
    /// The player and index arguments are ignored; leaving a binding screen always plays the back
    /// sound.
    /// </summary>
    void AudioUIMenuSettings_OnExitScreen(int _player, int _index)
    {
        Back();
    }

    void AudioUIMenuSettings_OnSelectButton(InControl.InputControlType _defaultType, int _index)
    {
        Click();
    }

    void AudioUIMenuSettings_OnChangeSelected(InControl.InputControlType _defaultType, int _index)
    {
        Navigate();
    }

    void Click()
    {
        // Until GeneralManager finishes initializing, events raised while the screen is being set
        // up stay silent instead of playing clicks.
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
    }

    void Navigate()
    {
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    void Sliders()
    {
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, moveSettingsSwitchName);
    }

    void Intro()
    {
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
    }

    void Back()
    {
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }
}
