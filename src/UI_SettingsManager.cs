/*
 * Relays events from the SettingsManager on the same GameObject to its option rows. Volume and
 * toggle events redraw a row's value, and entering the screen or changing selection moves the
 * highlight. oldIndex remembers the highlighted row between selection events. Start subscribes six
 * handlers, and OnDestroy removes the same six.
 */
using UnityEngine;

public class UI_SettingsManager : MonoBehaviour {

    private SettingsManager settingsManager;
    /// <summary>
    /// Starts at 0, so the first selection change unhighlights row 0.
    /// </summary>
    private int oldIndex;

    private LanguageManager lang;

    /// <summary>
    /// Row keys passed to lang.UIGetRow to get the localized enable and disable text.
    /// </summary>
    private readonly string on = "set15";//ENABLE
    private readonly string off = "set16";//DISABLE

	// Use this for initialization
	void Start () {
        // GetComponent returns null if no SettingsManager sits on this GameObject, and the
        // subscriptions below would then throw.
        settingsManager = GetComponent<SettingsManager>();

        settingsManager.OnChangeSelected += SettingsManager_OnChangeSelected;
        settingsManager.OnDeselect += SettingsManager_OnDeselect;
        settingsManager.OnEnterScreen += SettingsManager_OnEnterScreen;
        settingsManager.OnExitScreen += SettingsManager_OnExitScreen;
        settingsManager.OnIndicatorValueChange += SettingsManager_OnIndicatorValueChange;
        settingsManager.OnVolumeValueChange += SettingsManager_OnVolumeValueChange;

        lang = new LanguageManager();
    }

    void OnDestroy() {
        settingsManager.OnChangeSelected -= SettingsManager_OnChangeSelected;
        settingsManager.OnDeselect -= SettingsManager_OnDeselect;
        settingsManager.OnEnterScreen -= SettingsManager_OnEnterScreen;
        settingsManager.OnExitScreen -= SettingsManager_OnExitScreen;
        settingsManager.OnIndicatorValueChange -= SettingsManager_OnIndicatorValueChange;
        settingsManager.OnVolumeValueChange -= SettingsManager_OnVolumeValueChange;
    }

    void SettingsManager_OnVolumeValueChange(int _value, int _index) {
        settingsManager.options[_index].ChangeValue(_value);
    }

    void SettingsManager_OnIndicatorValueChange(bool _value, int _index) {
        string toggleString = string.Empty;
        if (_value) {
            toggleString = lang.UIGetRow(on)._TEXT;
        } else {
            toggleString = lang.UIGetRow(off)._TEXT;
        }
        print("Changing "+_index+"  to "+_value+" "+toggleString);

        settingsManager.options[_index].ChangeValue(_value, toggleString);
    }

    void SettingsManager_OnExitScreen(int _index) {
    }

    void SettingsManager_OnEnterScreen(int _index) {
        settingsManager.options[_index].Highlight(true);
    }

    void SettingsManager_OnDeselect(SettingsOption option, int _index) {
    }

    /// <summary>
    /// Unhighlighting the old row before highlighting the new one keeps the row lit when both
    /// indices are equal.
    /// </summary>
    void SettingsManager_OnChangeSelected(SettingsOption option, int _index) {
        settingsManager.options[oldIndex].Highlight(false);
        settingsManager.options[_index].Highlight(true);
        oldIndex = _index;
    }

}
