/*
 * Plays pause-menu sounds from the scene's PauseManager, SettingsManager and
 * PauseMovesetlistManager, and from every active BindingController in the scene. Each handler
 * ignores its arguments and calls one of five play helpers. Navigation, tab, stance and toggle
 * changes play select; a pause button press plays action; deselects and binding exits play back;
 * volume changes play move-settings; entering or leaving a screen plays a woosh from the gameplay
 * UI event. Each manager is optional, and a missing one is skipped in both Awake and OnDestroy. No
 * initialization flag is checked, so sounds play as soon as events fire.
 */
using InControl;
using UnityEngine;

public class AudioUIPause : AudioUIController
{
    PauseManager pauseManager;

    SettingsManager settingsManager;

    PauseMovesetlistManager movesetlistManager;

    /// <summary>
    /// Awake replaces this array with every BindingController found, so its length follows the
    /// scene rather than the two slots allocated here.
    /// </summary>
    BindingController[] controllers = new BindingController[2];

    // Use this for initialization
    void Awake()
    {
        pauseManager = FindObjectOfType<PauseManager>();

        if (pauseManager != null)
        {
            pauseManager.OnChangeSelected += OnChangeSelected;
            pauseManager.OnSelectButton += OnSelectButton;
            pauseManager.OnEnterScreen += OnEnterScreen;
            pauseManager.OnExitScreen += OnExitScreen;
            pauseManager.OnTabChange += OnTabChange;
            pauseManager.OnMenuSwap += OnMenuSwap;
        }

        settingsManager = FindObjectOfType<SettingsManager>();
        if (settingsManager != null)
        {
            settingsManager.OnChangeSelected += SettingsManager_OnChangeSelected;
            settingsManager.OnDeselect += SettingsManager_OnDeselect;
            settingsManager.OnEnterScreen += SettingsManager_OnEnterScreen;
            settingsManager.OnExitScreen += SettingsManager_OnExitScreen;
            settingsManager.OnIndicatorValueChange += SettingsManager_OnIndicatorValueChange;
            settingsManager.OnVolumeValueChange += SettingsManager_OnVolumeValueChange;
        }

        movesetlistManager = FindObjectOfType<PauseMovesetlistManager>();
        if (movesetlistManager != null)
        {
            movesetlistManager.OnChangeStance += MovesetlistManager_OnChangeStance;
            movesetlistManager.OnEnterScreen += MovesetlistManager_OnEnterScreen;
            movesetlistManager.OnExitScreen += MovesetlistManager_OnExitScreen;
            movesetlistManager.OnTabChange += MovesetlistManager_OnTabChange;
        }

        // FindObjectsOfType searches the whole scene but returns only active objects at this
        // moment. A BindingController enabled after Awake is never subscribed.
        controllers = FindObjectsOfType<BindingController>();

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
    /// Leaving a binding screen plays the back sound here, not the woosh used by the other screens.
    /// </summary>
    void AudioUIMenuSettings_OnExitScreen(int _player, int _index)
    {
        PlayDeselect();
    }

    void AudioUIMenuSettings_OnSelectButton(InputControlType _defaultType, int _index)
    {
        PlaySelect();
    }

    /// <summary>
    /// On binding screens both moving the selection and pressing a button play the select sound;
    /// only PauseManager presses play the action sound.
    /// </summary>
    void AudioUIMenuSettings_OnChangeSelected(InputControlType _defaultType, int _index)
    {
        PlaySelect();
    }

    void MovesetlistManager_OnTabChange(int _index, PauseMovesetlistManager.MoveSetTab _tab)
    {
        PlaySelect();
    }

    void MovesetlistManager_OnExitScreen(int _index)
    {
        PlayWoosh();
    }

    void MovesetlistManager_OnEnterScreen(int _index)
    {
        PlayWoosh();
    }

    /// <summary>
    /// The select sound plays whatever the heal flag, limb or intro flag, so every stance change
    /// sounds the same.
    /// </summary>
    void MovesetlistManager_OnChangeStance(bool _isHeal, Limbs _limbs, bool _isIntro)
    {
        PlaySelect();
    }

    /// <summary>
    /// Volume steps use the move-settings switch, while on/off indicator changes below use the
    /// plain select switch.
    /// </summary>
    void SettingsManager_OnVolumeValueChange(int _value, int _index)
    {
        PlayChangeVolumeValue();
    }

    void SettingsManager_OnIndicatorValueChange(bool _value, int _index)
    {
        PlaySelect();
    }

    void SettingsManager_OnExitScreen(int _index)
    {
        PlayWoosh();
    }

    void SettingsManager_OnEnterScreen(int _index)
    {
        PlayWoosh();
    }

    /// <summary>
    /// The option and index are ignored; any settings deselect plays the back sound.
    /// </summary>
    void SettingsManager_OnDeselect(SettingsOption option, int _index)
    {
        PlayDeselect();
    }

    void SettingsManager_OnChangeSelected(SettingsOption option, int _index)
    {
        PlaySelect();
    }

    public void OnChangeSelected(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        PlaySelect();
    }

    public void OnSelectButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        PlayAction();
    }

    /// <summary>
    /// The character ID and character arguments are ignored; the woosh is the same for every
    /// character.
    /// </summary>
    public void OnEnterScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
    {
        PlayWoosh();
    }

    public void OnExitScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        PlayWoosh();
    }

    public void OnTabChange(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        PlaySelect();
    }

    /// <summary>
    /// Swapping menus plays the same select sound as moving between items.
    /// </summary>
    public void OnMenuSwap(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        PlaySelect();
    }

    void PlaySelect()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    void PlayChangeVolumeValue()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, moveSettingsSwitchName);
    }

    /// <summary>
    /// The only helper that uses the gameplay UI event and switch group instead of the menu ones,
    /// so screen transitions can be tuned apart from menu clicks.
    /// </summary>
    void PlayWoosh()
    {
        PlaySwitchEvent(gameplayUIEventName, gameplayUISwitchGroup, gutsMoveWooshSwitchName);
    }

    void PlayAction()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
    }

    void PlayDeselect()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }

    /// <summary>
    /// Each manager block is guarded by the same null check used in Awake, so a manager missing at
    /// startup is not touched here.
    /// </summary>
    void OnDestroy()
    {
        if (pauseManager != null)
        {
            pauseManager.OnChangeSelected -= OnChangeSelected;
            pauseManager.OnSelectButton -= OnSelectButton;
            pauseManager.OnEnterScreen -= OnEnterScreen;
            pauseManager.OnExitScreen -= OnExitScreen;
            pauseManager.OnTabChange -= OnTabChange;
            pauseManager.OnMenuSwap -= OnMenuSwap;
        }

        if (settingsManager != null)
        {
            settingsManager.OnChangeSelected -= SettingsManager_OnChangeSelected;
            settingsManager.OnDeselect -= SettingsManager_OnDeselect;
            settingsManager.OnEnterScreen -= SettingsManager_OnEnterScreen;
            settingsManager.OnExitScreen -= SettingsManager_OnExitScreen;
            settingsManager.OnIndicatorValueChange -= SettingsManager_OnIndicatorValueChange;
            settingsManager.OnVolumeValueChange -= SettingsManager_OnVolumeValueChange;
        }

        if (movesetlistManager != null)
        {
            movesetlistManager.OnChangeStance -= MovesetlistManager_OnChangeStance;
            movesetlistManager.OnEnterScreen -= MovesetlistManager_OnEnterScreen;
            movesetlistManager.OnExitScreen -= MovesetlistManager_OnExitScreen;
            movesetlistManager.OnTabChange -= MovesetlistManager_OnTabChange;
        }

        // Uses the array captured in Awake. Unity's overloaded null comparison makes controllers
        // destroyed before this point test as null, and they are skipped.
        for (int i = 0; i < controllers.Length; i++)
        {
            if (controllers[i] != null)
            {
                controllers[i].OnChangeSelected -= AudioUIMenuSettings_OnChangeSelected;
                controllers[i].OnSelectButton -= AudioUIMenuSettings_OnSelectButton;
                controllers[i].OnExitScreen -= AudioUIMenuSettings_OnExitScreen;
            }
        }
    }
}
