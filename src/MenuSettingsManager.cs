/*
 * Runs a settings menu from player one's input on each physics step. FixedUpdate picks a handler
 * for the screen held in actualSettings. GeneralNavigate moves the shared index through that
 * screen's option list and sends left, right, confirm and cancel to per-screen handlers. Those
 * handlers write values into the FlowControl singleton and raise events that UI listeners use to
 * redraw. Graphics values are snapshotted when the graphics screen opens; cancel writes the
 * snapshot back, and apply compares against it to decide whether to show the restart popup.
 * Deselect and the general branch of SelectGeneral reset index to 0 when they change screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MenuSettingsManager : NavegationManager
{

	#region Events
	/// <summary>
	/// Signature shared by the selection and screen events: the highlighted row number, and the
	/// screen that row belongs to.
	/// </summary>
	public delegate void MainMenuInputEvents(int navigationIndex,MenuSettingsOptions actualSettings);
    public event MainMenuInputEvents OnChangeSelected;
    public event MainMenuInputEvents OnSelectButton;
    public event MainMenuInputEvents OnEnterScreen,OnExitScreen,OnResetAll;

	/// <summary>
	/// Raised for on/off rows. It carries the new state, the row number given by the caller, and
	/// the screen that owns the row.
	/// </summary>
	public delegate void IndicatorEvents(bool _value,int _index,MenuSettingsOptions actualSettings);
	public event IndicatorEvents OnIndicatorValueChange;

    /// <summary>
    /// The row number is whatever the caller passes. StartGraphics and ResetResolution pass 1,
    /// while SelectGraphicSettings passes the current index.
    /// </summary>
    public delegate void ResolutionEvents(int _index, Vector2 _resolution);
    public event ResolutionEvents OnChangeResolution;

    public delegate void QualityEvents(int _index, QualitySettingsCustom _value);
    public event QualityEvents OnChangeQuality;

    public delegate void FullScreenEvents(int _index, MenuSettingsScreenMode _value);
    public event FullScreenEvents OnChangeFullScreen;

    public delegate void AspectRatioEvents(int _index, AspectRatio _value);
    public event AspectRatioEvents OnChangeAspectRatio;

    /// <summary>
    /// Carries a volume between 0 and 100 and the position of that channel in audioOptions.
    /// </summary>
    public delegate void HandleVolumeEvents(int _value,int _index);
	public event HandleVolumeEvents OnVolumeValueChange;

    public delegate void CharSelectChangeDifficulty(AIDifficultyLevel difficulty);
    public event CharSelectChangeDifficulty OnChangeDifficulty;

    public delegate void AudioClick();
    /// <summary>
    /// Argument-free hooks for interface sound cues, raised through FireOnClick,
    /// FireOnChangeNavigate, FireOnChangeSlider, FireOnIntro and FireOnBack.
    /// </summary>
    public event AudioClick AudioOnClick, AudioOnChangeNavigate, AudioOnChangeSlider, AudioOnIntro, AudioOnBack;

    public delegate void PopupEvents();
    /// <summary>
    /// OnPopupWarningRestart is raised both when a new language is chosen and when graphics changes
    /// are applied. OnPopupWarningCancel is raised when either popup is cancelled.
    /// </summary>
    public event PopupEvents OnPopupForceRestart,OnPopupWarningRestart,OnPopupWarningCancel;

    public delegate void BindingEvents(bool open);
    /// <summary>
    /// Raised with true when the second player's binding prompt should open and with false when it
    /// should close.
    /// </summary>
    public event BindingEvents OnP2Binding;
    #endregion

    /// <summary>
    /// Screens this manager can be on. The general screen is the root list whose rows
    /// (settingsOptions) name the other screens. popupRestart and popupWarning are modal states
    /// that FixedUpdate handles directly rather than through GeneralNavigate.
    /// </summary>
    public enum MenuSettingsOptions
    {
        language,
        gameSettings,
        buttonSettings,
        graphicSettings,
        audioSettings,
        general,
        credits,
        popupRestart,
        popupWarning
    }

    /// <summary>
    /// Rows of the language screen. SelectLanguage reads languageOptions[index], so these values
    /// matter only through the order of that array.
    /// </summary>
    public enum MenuSettingsLanguages
    {
        english,
        portuguese,
        spanish,
        russian,
        polish,
        chinese,
    }

    /// <summary>
    /// Rows of the game screen. Left and right step the difficulty or flip a toggle, and confirm
    /// triggers reorder.
    /// </summary>
    public enum MenuSettingsGame
    {
        storyModeDifficulty,
        hazardIndicator,
        spitter,
        reorder
    }

    /// <summary>
    /// Rows of the graphics screen. Apply acts on confirm, and every other row acts on left or
    /// right.
    /// </summary>
    public enum MenuSettingsGraphics
    {
        resolution,
        fullscreen,
        vsync,
        shadows,
        texture,
        graphics,
        fog,
        lights,
        apply,
        aspectRatio,
    }

    private GeneralManager gm;
    public GameObject menuGO, uiroot;
    private GutsPlayerManager gutsPlayerManager;
    private LanguageManager lang;

    /// <summary>
    /// Rows of the general screen, set in the Inspector. On confirm, the selected entry becomes the
    /// new value of actualSettings.
    /// </summary>
    public MenuSettingsOptions[] settingsOptions;
    /// <summary>
    /// Highlighted row in the current screen's list. A single field is shared by every screen, so
    /// it must be reset or re-clamped when the list changes.
    /// </summary>
    private int index;
    [HideInInspector]
    public MenuSettingsOptions actualSettings;

    public MenuSettingsLanguages[] languageOptions;
    public MenuSettingsGame[] gameOptions;
    /// <summary>
    /// Difficulty levels in stepping order. difficultyIndex is a position in this array.
    /// GetDifficultyIndex returns 0, 1 and 2 for Easy, Normal and Hard, so the array needs that
    /// order for the index to match the stored difficulty.
    /// </summary>
    public AIDifficultyLevel[] difficulty;
    private int difficultyIndex;
    public MenuSettingsGraphics[] graphicsOptions;

    /// <summary>
    /// Position in resolutionValues. ResetResolution sets it to 0, and StartIndexes moves it to the
    /// stored resolution when that resolution is found.
    /// </summary>
    private int resolutionIndex;
    /// <summary>
    /// Screen modes in stepping order. settingsmanager_OnChangeScreenMode returns 0, 1 and 2 for
    /// fullscreen, windowed and borderless, which assumes this array is in that order.
    /// </summary>
    public MenuSettingsScreenMode[] screenModeOptions;
    private int screenModeIndex;
    /// <summary>
    /// After SetResolutionList, this refers to one of the three aspect buckets itself, not to a
    /// copy, so clearing a bucket in GetSystemResolutions also empties this list.
    /// </summary>
    private List<Vector2> resolutionValues = new List<Vector2>();
    /// <summary>
    /// Index into both qualityNames and qualitydata.qualityItem, so both must list quality levels
    /// in the same order.
    /// </summary>
    private int generalQualityIndex = 4;
    /// <summary>
    /// Ordered from highest to lowest quality, so index 0 is VeryHigh and index 4 is VeryLow.
    /// settingsmanager_OnChangeQualityLights produces indexes in this same reversed order.
    /// </summary>
    public QualitySettingsCustom[] texturesValues = { QualitySettingsCustom.VeryHigh, QualitySettingsCustom.High, QualitySettingsCustom.Medium, QualitySettingsCustom.Low, QualitySettingsCustom.VeryLow };
    private int texturesIndex = 4;
    public QualitySettingsCustom[] lightsValues = { QualitySettingsCustom.VeryHigh, QualitySettingsCustom.High, QualitySettingsCustom.Medium, QualitySettingsCustom.Low, QualitySettingsCustom.VeryLow };
    private int lightsIndex = 4;
    /// <summary>
    /// Position in ascpectsOptions, which only holds aspect ratios that have at least one
    /// resolution.
    /// </summary>
    private int aspcetsIndex;
    /// <summary>
    /// Row order of the audio screen. Volume events for row i report audioOptions[i].
    /// </summary>
    public SettingsOption[] audioOptions = { SettingsOption.MasterVolume, SettingsOption.MusicVolume, SettingsOption.AmbientVolume, SettingsOption.AnnouncerVolume, SettingsOption.SFXVolume, SettingsOption.VoiceVolume };
    /// <summary>
    /// Built by GetSystemResolutions in the order 21:9, 16:10, 16:9, leaving out any empty bucket.
    /// settingsmanager_OnChangeAspectRatio depends on this order.
    /// </summary>
    private List<AspectRatio> ascpectsOptions = new List<AspectRatio>();
    /// <summary>
    /// Names of Unity's quality levels. ChangeGeneralQuality parses them by name into
    /// QualitySettingsCustom.
    /// </summary>
    private string[] qualityNames;
    private int audioIndex;
    public UI_ChangeFont uifont;
    private bool reorderReady = false;
    /// <summary>
    /// Sorted in Start so that element 0 has controllerID 0. ButtonNavigate checks element 0 for
    /// player one's binding state.
    /// </summary>
    private BindingController[] bindingControllers;
    /// <summary>
    /// Set once the delayed opening of the player-two binding prompt has been scheduled, so that
    /// FixedUpdate does not reschedule it on every step.
    /// </summary>
    private bool player2PressStartOpen=false;
    /// <summary>
    /// System resolutions bucketed by width-to-height ratio in GetSystemResolutions. Resolutions
    /// whose ratio is below 1.6 go into none of these buckets.
    /// </summary>
    private List<Vector2> _aspect16_9 = new List<Vector2>();
    private List<Vector2> _aspect16_10 = new List<Vector2>();
    private List<Vector2> _aspect21_9 = new List<Vector2>();

    /// <summary>
    /// Preset values per quality level, indexed by generalQualityIndex. They supply vsync, shadows,
    /// fog, texture quality and pixel light count.
    /// </summary>
    public QualitySettingsData qualitydata;
    private bool customSettings = false;
    /// <summary>
    /// Set by UpdateSettings when any graphics value differs from the snapshot, and cleared again
    /// only by StartGraphics.
    /// </summary>
    private bool hasChanges = false;

    /// <summary>
    /// Language chosen on the language screen. It is saved only when the warning popup is
    /// confirmed.
    /// </summary>
    private Languages _selectedLanguage;
    //graphics
    private Vector2 _startVector;
    private bool _vsync,_shadows,_fog;
    private QualitySettingsCustom _general,_texture,_lights;
    private MenuSettingsScreenMode _screenmode;
    private AspectRatio _aspect;

    /// <summary>
    /// Shows the menu and starts on the general screen. The enter event and intro cue are delayed
    /// by 0.2 seconds through Invoke.
    /// </summary>
    void OnEnable() {
        menuGO.SetActive(true);
        actualSettings = MenuSettingsOptions.general;
        Invoke("EnterInvoke", 0.2f);
    }
    /// <summary>
    /// Unity's overloaded null check is also true for an object that has been destroyed, so hiding
    /// the menu is skipped in that case.
    /// </summary>
    void OnDisable() {
        if (menuGO!=null) {
            menuGO.SetActive(false);
        }
        index = 0;
        // Reports leaving whichever screen was current at the moment of disabling.
        Fire_ExitScreen(0, actualSettings);
    }
    /// <summary>
    /// Target of the delayed Invoke in OnEnable. It raises the enter event for the current screen
    /// and plays the intro cue.
    /// </summary>
    private void EnterInvoke() {
        Fire_EnterScreen(0, actualSettings);
        FireOnIntro();
    }

    /// <summary>
    /// Caches the shared managers and quality names. gutsPlayerManager may still be null here;
    /// FixedUpdate retries fetching it.
    /// </summary>
    void Start() {
        gm = FindObjectOfType<GeneralManager>();
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        lang = new LanguageManager();
        qualityNames = QualitySettings.names;
        bindingControllers = FindObjectsOfType<BindingController>();
        // Resort controllers so the one with controller id 0 is first in the list
        if (bindingControllers[0].controllerID != 0) {
            BindingController temp = bindingControllers[0];
            bindingControllers[0] = bindingControllers[1];
            bindingControllers[1] = temp;
        }
    }

    /// <summary>
    /// Dispatches input for the current screen once per physics step. Nothing runs until
    /// GeneralManager reports it is initialized.
    /// </summary>
    void FixedUpdate() {
        if (!gm.initialized) { return; }

		// If the player manager was not ready in Start, it is fetched here, and the rest of this
		// step is skipped.
		if (gutsPlayerManager == null) {
			gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
			return;
		}

        // All menu input is read from players[0], so no screen is handled while there are no
        // players.
        if (gutsPlayerManager.players.Count >= 1)
        {
            switch (actualSettings)
            {
                case MenuSettingsOptions.language:

                    GeneralNavigate(actualSettings, languageOptions);
                    break;
                case MenuSettingsOptions.gameSettings:
                    GeneralNavigate(actualSettings, gameOptions);

                    break;
                case MenuSettingsOptions.buttonSettings:
                    ButtonNavigate();
                    break;
                case MenuSettingsOptions.graphicSettings:
                    GeneralNavigate(actualSettings, graphicsOptions);
                    break;
                case MenuSettingsOptions.audioSettings:
                    GeneralNavigate(actualSettings, audioOptions);
                    break;
                case MenuSettingsOptions.general:
                    GeneralNavigate(actualSettings, settingsOptions);
                    break;
                // Credits has no input handling here; SelectGeneral already asked FlowControl to
                // go to credits.
                case MenuSettingsOptions.credits:

                    break;
                // Popup after applying graphics changes. Confirm ends the process unless running
                // in the editor. Cancel returns to the graphics screen without touching index, so
                // the Apply row stays highlighted.
                case MenuSettingsOptions.popupRestart:
                    if (gutsPlayerManager.players[0].ConfirmWasPressed())
                    {
                        if (!Application.isEditor)
                        {
                            // The process is ended without saving anything here. Graphics values
                            // are already in FlowControl from the edits made on the graphics
                            // screen.
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                        }
                        FireOnClick();
                    }
                    else if (gutsPlayerManager.players[0].CancelWasPressed())
                    {
                        // The changed graphics values stay applied, because the snapshot is only
                        // written back when Deselect leaves the graphics screen.
                        actualSettings = MenuSettingsOptions.graphicSettings;
                        FireOnPopupWarningCancel();
                        FireOnBack();
                    }
                    break;
                case MenuSettingsOptions.popupWarning:
                    if (gutsPlayerManager.players[0].ConfirmWasPressed())
                    {
                        // The chosen language is stored before the process is ended, so
                        // SaveLoadLanguage.load returns it afterwards.
                        SaveLoadLanguage.save(_selectedLanguage);
                        FireOnClick();
                        if (!Application.isEditor)
                        {
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                        }
                    }
                    else if (gutsPlayerManager.players[0].CancelWasPressed())
                    {
                        // Returns to the language screen with the chosen row still highlighted.
                        // _selectedLanguage is not saved.
                        actualSettings = MenuSettingsOptions.language;
                        FireOnPopupWarningCancel();
                        FireOnBack();
                    }
                    break;
                default:

                    break;
            }
        }
    }

    /// <summary>
    /// Button screen handling. Row navigation is left to the BindingController components; this
    /// method only manages the player-two prompt and the way back.
    /// </summary>
    private void ButtonNavigate()
    {
        //Open Screen in case no p2 is active
        if ((gutsPlayerManager.players.Count == 1 || gutsPlayerManager.p2Disconnected) && !player2PressStartOpen)
        {
            Invoke("FireP2BindingInvoke", 0.2f);
            player2PressStartOpen = true;
        }
        //Close screen in case p2 connected and screen active
        else if(gutsPlayerManager.players.Count > 1 && !gutsPlayerManager.p2Disconnected && player2PressStartOpen)
        {            
            FireOnP2Binding(false);
            player2PressStartOpen = false;
        }

        // Leaving the screen needs player one's cancel while controller 0 is in navigation state
        // and not binding, so a cancel pressed during a binding does not also exit the screen.
        if (gutsPlayerManager.players.Count > 0 && gutsPlayerManager.players[0].CancelWasPressed()
            && bindingControllers[0].navigationState == BindingController.BindingStates.NAVIGATION
            && !bindingControllers[0].isBinding)
        {
            Deselect(actualSettings);
            FireOnBack();
        }
    }

    /// <summary>
    /// Target of the 0.2 second Invoke in ButtonNavigate.
    /// </summary>
    void FireP2BindingInvoke()
    {
        FireOnP2Binding(true);
    }

    /// <summary>
    /// Shared navigation for list screens. It is generic only so that it accepts any list; it uses
    /// nothing but Count. Up and down clamp rather than wrap: with 4 rows and index 3, down does
    /// nothing. After moving, it raises selection and sound events and calls the base class's delay
    /// reset.
    /// </summary>
    void GeneralNavigate<T>(MenuSettingsOptions _option, IList<T> _list)
    {
        if (gutsPlayerManager.players.Count == 0)
            return;

        // Rounding turns an analog value into a press: 0.6 rounds to 1 and counts, while 0.4
        // rounds to 0. Mathf.RoundToInt rounds halves to even, so exactly 0.5 does not count.
        if (Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Down.Value) == 1 && navDown)
        {
            if (index < _list.Count - 1)
            {
                index = index + 1;
                Fire_ChangeSelected(index, actualSettings);
                FireOnChangeNavigate();
                ResetDownDelayed();
            }
        }
        else if (Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Up.Value) == 1 && navUp)
        {
            if (index > 0)
            {
                index = index - 1;
                Fire_ChangeSelected(index, actualSettings);
                FireOnChangeNavigate();
                ResetUpDelayed();
            }
        }
        // Left and right only mean something on the game, graphics and audio screens. On the other
        // screens only up, down, confirm and cancel are read.
        if (actualSettings == MenuSettingsOptions.gameSettings)
        {
            if (Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Right.Value) == 1 && navRight)
            {
                SelectGameSettings(false);
                ResetRightDelayed();
            }
            else if (Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Left.Value) == 1 && navLeft)
            {
                SelectGameSettings(true);
                ResetLeftDelayed();
            }
        }else if (actualSettings == MenuSettingsOptions.graphicSettings)
        {
            if (Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Right.Value) == 1 && navRight)
            {
                SelectGraphicSettings(false);
                ResetRightDelayed();
            }
            else if (Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Left.Value) == 1 && navLeft)
            {
                SelectGraphicSettings(true);
                ResetLeftDelayed();
            }
        }
        else if (actualSettings == MenuSettingsOptions.audioSettings)
        {
            // Audio uses IsPressed with no nav flag, so holding the direction changes the volume
            // by one point on every physics step for as long as it is held.
            if (gutsPlayerManager.players[0].Actions.Right.IsPressed)
            {
                SelectAudioSettings(false);
                ResetRightDelayed();
            }
            else if (gutsPlayerManager.players[0].Actions.Left.IsPressed)
            {
                SelectAudioSettings(true);
                ResetLeftDelayed();
            }
            else if (gutsPlayerManager.players[0].Actions.ActionY.WasPressed)
            {
                ResetAudioSettings();
            }
        }
        // Confirm and cancel are checked on the same step after any horizontal input, and the
        // current screen decides what they do.
        if (gutsPlayerManager.players[0].ConfirmWasPressed())
        {
            SelectGeneral(actualSettings);
            FireOnClick();
        }
        else if (gutsPlayerManager.players[0].CancelWasPressed())
        {
            Deselect(actualSettings);
            FireOnBack();
        }
    }

    /// <summary>
    /// Confirm handler. Most screens only act for specific rows, while the general screen always
    /// moves into the selected sub-screen.
    /// </summary>
    void SelectGeneral(MenuSettingsOptions _actualSettings)
    {
        print("actualSettings " + _actualSettings);
        switch (_actualSettings)
        {
            case MenuSettingsOptions.language:
                SelectLanguage();
                break;
            case MenuSettingsOptions.gameSettings:
                // Removing all players makes FixedUpdate's player count check skip menu handling
                // until players exist again.
                if (gameOptions[index] == MenuSettingsGame.reorder)
                {
                    ReorderControllers();
                }
                break;
            case MenuSettingsOptions.buttonSettings:
                break;
            case MenuSettingsOptions.graphicSettings:
                if (graphicsOptions[index] == MenuSettingsGraphics.apply)
                {
                    print("APPLY");
                    UpdateSettings();
                }
                break;
            case MenuSettingsOptions.audioSettings:
                break;
            case MenuSettingsOptions.general:
                // Side effects of entering a screen run before the switch. For graphics this means
                // StartGraphics fills the UI and takes the snapshot before OnEnterScreen fires.
                if (settingsOptions[index] == MenuSettingsOptions.buttonSettings)
                {
                    Singleton<FlowControl>.instance.menuBindingState = true;
                }else if (settingsOptions[index] == MenuSettingsOptions.graphicSettings)
                {
                    StartGraphics();
                }
                else if (settingsOptions[index] == MenuSettingsOptions.credits)
                {
                    Singleton<FlowControl>.instance.GoToCredits();
                }
                // The select event reports the general screen together with the chosen row. The
                // enter event that follows reports the new screen with index 0.
                Fire_SelectButton(index, _actualSettings);
                actualSettings = settingsOptions[index];
                index = 0;
                Fire_EnterScreen(index, actualSettings);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Cancel handler. Each sub-screen raises exit with its current row, returns to general and
    /// raises enter for row 0. Cancelling on general leaves the whole menu.
    /// </summary>
    void Deselect(MenuSettingsOptions _actualSettings)
    {
        switch (_actualSettings)
        {
            case MenuSettingsOptions.language:
                Fire_ExitScreen(index, actualSettings);
                actualSettings = MenuSettingsOptions.general;
                Fire_EnterScreen(0, actualSettings);
                break;
            case MenuSettingsOptions.gameSettings:
                Fire_ExitScreen(index, actualSettings);
                actualSettings = MenuSettingsOptions.general;
                Fire_EnterScreen(0, actualSettings);
                break;
            case MenuSettingsOptions.buttonSettings:
                Fire_ExitScreen(index, actualSettings);
                Singleton<FlowControl>.instance.menuBindingState = false;
                actualSettings = MenuSettingsOptions.general;
                Fire_EnterScreen(0, actualSettings);
                break;
            case MenuSettingsOptions.graphicSettings:
                // Graphics edits are applied live, so backing out writes the snapshot from
                // OpenGraphics back to FlowControl before the screen changes.
                CancelChangesGraphics();
                Fire_ExitScreen(index, actualSettings);
                actualSettings = MenuSettingsOptions.general;
                Fire_EnterScreen(0, actualSettings);
                break;
            case MenuSettingsOptions.audioSettings:
                Fire_ExitScreen(index, actualSettings);
                actualSettings = MenuSettingsOptions.general;
                Fire_EnterScreen(0, actualSettings);
                break;
            case MenuSettingsOptions.general:
                // Leaving the root screen notifies FlowControl and listeners, and then calls Menu
                // after one second so any exit transition can play first.
                Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Intro);
                Fire_OnResetAll(index,actualSettings);
                Invoke("Menu", 1);
                break;
            default:
                break;
        }
        // This runs after every case, including default, so the next screen always starts with
        // index 0.
        index = 0;
    }

    /// <summary>
    /// Each case compares the stored language with that case's target. When they match, nothing
    /// happens and the language screen stays current. Otherwise the target is kept in
    /// _selectedLanguage, the warning popup is raised and input moves to the popupWarning state.
    /// </summary>
    void SelectLanguage()
    {
        switch (languageOptions[index])
        {
            case MenuSettingsLanguages.english:
                if (SaveLoadLanguage.load().Equals(Languages.English)) { } else
                {
                    Fire_SelectButton(index, MenuSettingsOptions.language);
                    _selectedLanguage = Languages.English;
                    FireOnPopupWarningRestart();
                    actualSettings = MenuSettingsOptions.popupWarning;
                }
                break;
            case MenuSettingsLanguages.portuguese:
                if (SaveLoadLanguage.load().Equals(Languages.Portuguese)) { } else
                {
                    Fire_SelectButton(index, MenuSettingsOptions.language);
                    _selectedLanguage = Languages.Portuguese;
                    FireOnPopupWarningRestart();
                    actualSettings = MenuSettingsOptions.popupWarning;
                }
                break;
            case MenuSettingsLanguages.spanish:
                if (SaveLoadLanguage.load().Equals(Languages.Spanish)) { } else
                {
                    Fire_SelectButton(index, MenuSettingsOptions.language);
                    _selectedLanguage = Languages.Spanish;
                    FireOnPopupWarningRestart();
                    actualSettings = MenuSettingsOptions.popupWarning;
                }
                break;
            case MenuSettingsLanguages.russian:
                if (SaveLoadLanguage.load().Equals(Languages.Russian)) { } else
                {
                    Fire_SelectButton(index, MenuSettingsOptions.language);
                    _selectedLanguage = Languages.Russian;
                    FireOnPopupWarningRestart();
                    actualSettings = MenuSettingsOptions.popupWarning;
                }
                break;
            case MenuSettingsLanguages.polish:
                if (SaveLoadLanguage.load().Equals(Languages.English)) { } else
                {
                    Fire_SelectButton(index, MenuSettingsOptions.language);
                    _selectedLanguage = Languages.English;
                    FireOnPopupWarningRestart();
                    actualSettings = MenuSettingsOptions.popupWarning;
                }
                break;
            case MenuSettingsLanguages.chinese:
                if (SaveLoadLanguage.load().Equals(Languages.Chinese)) { } else
                {
                    Fire_SelectButton(index, MenuSettingsOptions.language);
                    _selectedLanguage = Languages.Chinese;
                    FireOnPopupWarningRestart();
                    actualSettings = MenuSettingsOptions.popupWarning;
                }
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// Waits 0.15 seconds of scaled time and then swaps the font reference for the given language.
    /// Because WaitForSeconds is used, the wait never finishes while timeScale is 0.
    /// </summary>
    IEnumerator DelayedFonts(Languages _language) {
        print("DelayedFonts "+_language);
        yield return new WaitForSeconds(0.15f);
        uifont.ChangeFontReference(_language);
        print("_language "+_language);
    }

	void SwitchLabels() {
		// Passing true includes inactive children, so labels on hidden panels are updated too.
		ChangeLabelLanguage[] _labels = uiroot.GetComponentsInChildren<ChangeLabelLanguage>(true);
		for (int i = 0; i < _labels.Length; i++) {
			_labels[i].Change();
		}
	}

    /// <summary>
    /// Horizontal handler for the game screen. Difficulty steps within the bounds of the array,
    /// while the two indicators flip on either direction.
    /// </summary>
    void SelectGameSettings(bool _isLeft)
    {
        switch (gameOptions[index])
        {
            case MenuSettingsGame.storyModeDifficulty:
                if (_isLeft)
                {
                    if (difficultyIndex > 0)
                    {
                        difficultyIndex = difficultyIndex - 1;
                        // The difficulty is written to FlowControl immediately; no apply step
                        // exists for game settings.
                        Singleton<FlowControl>.instance.SetAIDifficulty(difficulty[difficultyIndex]);
                        FireOnChangeDifficulty(difficulty[difficultyIndex]);
                        FireOnChangeNavigate();
                    }
                }
                else
                {
                    if (difficultyIndex < difficulty.Length - 1)
                    {
                        difficultyIndex = difficultyIndex + 1;
                        Singleton<FlowControl>.instance.SetAIDifficulty(difficulty[difficultyIndex]);
                        FireOnChangeDifficulty(difficulty[difficultyIndex]);
                        FireOnChangeNavigate();
                    }
                }
                break;
            case MenuSettingsGame.hazardIndicator:
                // The value is read back after setting, so the event reports what FlowControl
                // actually stores.
                Singleton<FlowControl>.instance.SetHazardIndicator(!Singleton<FlowControl>.instance.GetHazardIndicator());
                Fire_OnOffChange(Singleton<FlowControl>.instance.GetHazardIndicator(), index, MenuSettingsOptions.gameSettings);
                FireOnChangeNavigate();
                break;
            case MenuSettingsGame.spitter:
                Singleton<FlowControl>.instance.SetTwitterIndicator(!Singleton<FlowControl>.instance.GetTwitterIndicator());
                Fire_OnOffChange(Singleton<FlowControl>.instance.GetTwitterIndicator(), index, MenuSettingsOptions.gameSettings);
                FireOnChangeNavigate();
                break;
            default:
                break;
        }
    }

    void ReorderControllers()
    {
		gutsPlayerManager.RemoveAllPlayers();
    }

    void ReadyReorder() {
    }

    /// <summary>
    /// Waits in unscaled time, so the delay also elapses while the game is paused with timeScale 0.
    /// </summary>
    IEnumerator ReadyReorderCoroutine(float waitTime)
    {
        yield return new WaitForSecondsRealtime(waitTime);
        ReadyReorder();
    }

    /// <summary>
    /// Returns the position of an aspect ratio in ascpectsOptions, which GetSystemResolutions
    /// orders 21:9, 16:10, 16:9 and skips empty buckets. Example: with no 21:9 resolutions and some
    /// 16:10, the list is 16:10, 16:9, so 16:9 is at 1. Any other value gives 0.
    /// </summary>
    private int settingsmanager_OnChangeAspectRatio(AspectRatio _value)
    {
        int _index = 0;
        switch (_value)
        {
            case AspectRatio.AR16_9:
                if (_aspect21_9.Count <= 0 && _aspect16_10.Count <= 0)
                {
                    _index = 0;
                }
                else if (_aspect16_10.Count <= 0 || _aspect21_9.Count <= 0)
                {
                    _index = 1;
                }
                else
                {
                    _index = 2;
                }
                break;
            case AspectRatio.AR16_10:
                if (_aspect21_9.Count <= 0)
                {
                    _index = 0;
                }
                else
                {
                    _index = 1;
                }
                break;
            case AspectRatio.AR21_9:
                _index = 0;
                break;
            default:
                break;
        }
        return _index;
    }

    /// <summary>
    /// Position of a screen mode, assuming screenModeOptions is ordered fullscreen, windowed,
    /// borderless. Any other mode gives 0.
    /// </summary>
    private int settingsmanager_OnChangeScreenMode(MenuSettingsScreenMode _value)
    {
        int _index = 0;
        switch (_value)
        {
            case MenuSettingsScreenMode.fullscreen:
                _index = 0;
                break;
            case MenuSettingsScreenMode.windowed:
                _index = 1;
                break;
            case MenuSettingsScreenMode.borderless:
                _index = 2;
                break;
            default:
                break;
        }
        return _index;
    }

    /// <summary>
    /// Ascending mapping with VeryLow at 0 and VeryHigh at 4, matching generalQualityIndex as an
    /// index into qualityNames. Custom and any unlisted value give 0.
    /// </summary>
    private int settingsmanager_OnChangeQuality(QualitySettingsCustom _value)
    {
        int _index = 0;
        switch (_value)
        {
            case QualitySettingsCustom.VeryLow:
                _index = 0;
                break;
            case QualitySettingsCustom.Low:
                _index = 1;
                break;
            case QualitySettingsCustom.Medium:
                _index = 2;
                break;
            case QualitySettingsCustom.High:
                _index = 3;
                break;
            case QualitySettingsCustom.VeryHigh:
                _index = 4;
                break;
            default:
                _index = 0;
                break;
        }
        return _index;
    }

    /// <summary>
    /// Reversed mapping that matches the high-to-low order of texturesValues and lightsValues.
    /// Example: Low gives 3, and texturesValues[3] is Low. It is used for textures as well as
    /// lights. Unlisted values give 0, which is VeryHigh.
    /// </summary>
    private int settingsmanager_OnChangeQualityLights(QualitySettingsCustom _value)
    {
        int _index = 0;
        switch (_value)
        {
            case QualitySettingsCustom.VeryLow:
                _index = 4;
                break;
            case QualitySettingsCustom.Low:
                _index = 3;
                break;
            case QualitySettingsCustom.Medium:
                _index = 2;
                break;
            case QualitySettingsCustom.High:
                _index = 1;
                break;
            case QualitySettingsCustom.VeryHigh:
                _index = 0;
                break;
            default:
                _index = 0;
                break;
        }
        return _index;
    }

    /// <summary>
    /// Snapshots the current graphics values from FlowControl. StartGraphics calls it last, so the
    /// snapshot includes any resolution adjustment StartIndexes made.
    /// </summary>
    private void OpenGraphics()
    {
        _startVector = Singleton<FlowControl>.instance.GetResolution();
        _screenmode = Singleton<FlowControl>.instance.GetScreenMode();
        _general = Singleton<FlowControl>.instance.GetGeneralQuality();
        _vsync = Singleton<FlowControl>.instance.GetVsync();
        _shadows = Singleton<FlowControl>.instance.GetShadows();
        _texture = Singleton<FlowControl>.instance.GetTextureQuality();
        _fog = Singleton<FlowControl>.instance.GetFog();
        _lights = Singleton<FlowControl>.instance.GetLightQuality();
        _aspect = Singleton<FlowControl>.instance.GetAspectRatio();

    }
    /// <summary>
    /// Writes the snapshot values back to FlowControl. Deselect calls it when leaving the graphics
    /// screen.
    /// </summary>
    private void CancelChangesGraphics()
    {
        Singleton<FlowControl>.instance.SetResolution(_startVector);
        Singleton<FlowControl>.instance.SetScreenMode(_screenmode);
        Singleton<FlowControl>.instance.SetGeneralQuality(_general);
        Singleton<FlowControl>.instance.SetVsync(_vsync);
        Singleton<FlowControl>.instance.SetShadows(_shadows);
        Singleton<FlowControl>.instance.SetTextureQuality(_texture);
        Singleton<FlowControl>.instance.SetFog(_fog);
        Singleton<FlowControl>.instance.SetLightQuality(_lights);
    }

    /// <summary>
    /// Prepares the graphics screen. It rebuilds the resolution buckets, clears hasChanges and
    /// pushes the current values to the UI under fixed row numbers. Quality, resolution, screen
    /// mode and aspect events are separate from on/off events, so the same number going to both (3
    /// for quality and vsync) reaches different listeners. Indexes are synced and the snapshot is
    /// taken at the end.
    /// </summary>
    void StartGraphics()
    {
        GetSystemResolutions();
        hasChanges = false;
        FireOnChangeResolution(1, Singleton<FlowControl>.instance.GetResolution());
        FireOnChangeFullScreen(2, Singleton<FlowControl>.instance.GetScreenMode());
        FireOnChangeQuality(3, Singleton<FlowControl>.instance.GetGeneralQuality());
        FireOnChangeAspectRatio(0, Singleton<FlowControl>.instance.GetAspectRatio());

        Fire_OnOffChange(Singleton<FlowControl>.instance.GetVsync(), 3, MenuSettingsOptions.graphicSettings);
        Fire_OnOffChange(Singleton<FlowControl>.instance.GetShadows(), 4, MenuSettingsOptions.graphicSettings);
        FireOnChangeQuality(6, Singleton<FlowControl>.instance.GetTextureQuality());
        Fire_OnOffChange(Singleton<FlowControl>.instance.GetFog(), 6, MenuSettingsOptions.graphicSettings);
        FireOnChangeQuality(8, Singleton<FlowControl>.instance.GetLightQuality());

        StartIndexes();
        OpenGraphics();
    }

    /// <summary>
    /// Sorts the system's resolutions into the three buckets by width divided by height. Examples:
    /// 2560x1080 is about 2.37, which goes to 21:9; 1920x1080 is about 1.78, which goes to 16:9;
    /// 1920x1200 is 1.6, which goes to 16:10; 1280x1024 is 1.25 and is dropped.
    /// </summary>
    void GetSystemResolutions()
    {
        Resolution[] resolutions = Screen.resolutions;

        // Clearing also empties resolutionValues, because that list refers to one of these
        // buckets.
        _aspect21_9.Clear();
        _aspect16_9.Clear();
        _aspect16_10.Clear();

        for (int i = 0; i < resolutions.Length; i++)
        {
            float auxRatio = (float)Screen.resolutions[i].width / (float)Screen.resolutions[i].height;
            if (auxRatio >= 2.3f)
            {
                _aspect21_9.Add(new Vector2(Screen.resolutions[i].width, Screen.resolutions[i].height));
            }
            else if (auxRatio >= 1.7f)
            {
                _aspect16_9.Add(new Vector2(Screen.resolutions[i].width, Screen.resolutions[i].height));                
            }
            else if(auxRatio >= 1.6f)
            {
                _aspect16_10.Add(new Vector2(Screen.resolutions[i].width, Screen.resolutions[i].height));
            }            
        }

        // The add order here fixes the positions that settingsmanager_OnChangeAspectRatio
        // computes.
        ascpectsOptions = new List<AspectRatio>();
        if (_aspect21_9.Count > 0)
        {
            ascpectsOptions.Add(AspectRatio.AR21_9);
        }
        if (_aspect16_10.Count > 0)
        {
            ascpectsOptions.Add(AspectRatio.AR16_10);
        }
        if (_aspect16_9.Count > 0)
        {
            ascpectsOptions.Add(AspectRatio.AR16_9);
        }
    }

    /// <summary>
    /// Points resolutionValues at the bucket for the stored aspect ratio. ResetResolution then
    /// jumps to that bucket's first entry and writes it to FlowControl. An unrecognized aspect
    /// leaves the list empty, and no resolution is written.
    /// </summary>
    void SetResolutionList()
    {
        resolutionValues = new List<Vector2>();
        switch (Singleton<FlowControl>.instance.GetAspectRatio())
        {
            case AspectRatio.AR16_9:
                resolutionValues = _aspect16_9;
                break;
            case AspectRatio.AR16_10:
                resolutionValues = _aspect16_10;
                break;
            case AspectRatio.AR21_9:
                resolutionValues = _aspect21_9;
                break;
            default:
                break;
        }
        ResetResolution();
    }

    /// <summary>
    /// Restores the cursor positions for the stored settings. The resolution is read before
    /// SetResolutionList resets it to entry 0, and it is then searched for in the new list. If it
    /// is not found, resolutionIndex stays 0 from ResetResolution, so the first entry of the bucket
    /// becomes the resolution.
    /// </summary>
    void StartIndexes()
    {        
        Vector2 _storedResolution = Singleton<FlowControl>.instance.GetResolution();
        SetResolutionList();
        if (resolutionValues.Count > 0)
        {
            for (int i = 0; i < resolutionValues.Count; i++)
            {
                if (_storedResolution == resolutionValues[i])
                {
                    resolutionIndex = i;
                    break;
                }
            }
            Singleton<FlowControl>.instance.SetResolution(resolutionValues[resolutionIndex]);
            FireOnChangeResolution(1, resolutionValues[resolutionIndex]);
        }

        // Textures and lights both use the reversed mapping because both arrays run from high to
        // low. General quality uses the ascending mapping because it indexes qualityNames.
        lightsIndex = settingsmanager_OnChangeQualityLights(Singleton<FlowControl>.instance.GetLightQuality());
        texturesIndex = settingsmanager_OnChangeQualityLights(Singleton<FlowControl>.instance.GetTextureQuality());
        generalQualityIndex = settingsmanager_OnChangeQuality(Singleton<FlowControl>.instance.GetGeneralQuality());
        screenModeIndex = settingsmanager_OnChangeScreenMode(Singleton<FlowControl>.instance.GetScreenMode());
        aspcetsIndex = settingsmanager_OnChangeAspectRatio(Singleton<FlowControl>.instance.GetAspectRatio());

    }

    /// <summary>
    /// Horizontal handler for the graphics screen. Each change is written to FlowControl at once,
    /// and most rows also raise a quality event with Custom for row 3 so the preset label shows a
    /// custom mix.
    /// </summary>
    void SelectGraphicSettings(bool _isLeft)
    {
        switch (graphicsOptions[index])
        {
            case MenuSettingsGraphics.resolution:
                if (resolutionValues.Count > 0)
                {
                    if (_isLeft)
                    {
                        if (resolutionIndex > 0)
                        {
                            resolutionIndex = resolutionIndex - 1;
                            customSettings = true;
                            FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                            FireOnChangeNavigate();
                        }
                    }
                    else
                    {
                        if (resolutionIndex < resolutionValues.Count - 1)
                        {
                            resolutionIndex = resolutionIndex + 1;
                            customSettings = true;
                            FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                            FireOnChangeNavigate();
                        }
                    }
                    // Called whether or not the index moved, so an input at either end re-sends
                    // the current resolution.
                    ChangeResolution();
                }
                break;
            case MenuSettingsGraphics.fullscreen:
                if (_isLeft)
                {
                    if (screenModeIndex > 0)
                    {
                        screenModeIndex = screenModeIndex - 1;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                        ChangeScreenMode();
                    }
                }
                else
                {
                    if (screenModeIndex < screenModeOptions.Length - 1)
                    {
                        screenModeIndex = screenModeIndex + 1;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                        ChangeScreenMode();
                    }
                }
                break;
            case MenuSettingsGraphics.vsync:
                Singleton<FlowControl>.instance.SetVsync(!Singleton<FlowControl>.instance.GetVsync());
                Fire_OnOffChange(Singleton<FlowControl>.instance.GetVsync(), index, MenuSettingsOptions.graphicSettings);
                customSettings = true;
                FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                FireOnChangeNavigate();
                break;
            case MenuSettingsGraphics.shadows:
                Singleton<FlowControl>.instance.SetShadows(!Singleton<FlowControl>.instance.GetShadows());
                Fire_OnOffChange(Singleton<FlowControl>.instance.GetShadows(), index, MenuSettingsOptions.graphicSettings);
                customSettings = true;
                FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                FireOnChangeNavigate();
                break;
            // Left raises texturesIndex, which moves toward lower quality because the array runs
            // from high to low. The bound check compares against Length, so the index can reach 5;
            // ChangeTextureQuality clamps it back to 4 before it is used.
            case MenuSettingsGraphics.texture:
                if (_isLeft)
                {
                    if (texturesIndex<texturesValues.Length)
                    {
                        texturesIndex++;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                    }
                }
                else
                {
                    if (texturesIndex > 0)
                    {
                        texturesIndex--;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                    }
                }
                ChangeTextureQuality();
                break;
            case MenuSettingsGraphics.graphics:
                // Choosing a preset overwrites the individual values through ChangeGeneralQuality.
                // The right bound is qualityNames.Length - 2: with six quality levels the highest
                // reachable index is 4, which is also the clamp in ChangeGeneralQuality.
                if (_isLeft)
                {
                    if (generalQualityIndex > 0)
                    {
                        generalQualityIndex--;
                        ChangeGeneralQuality();
                        customSettings = false;
                        FireOnChangeNavigate();
                    }
                }
                else
                {
                    if (generalQualityIndex < qualityNames.Length-2)
                    {
                        generalQualityIndex++;
                        ChangeGeneralQuality();
                        customSettings = false;
                        FireOnChangeNavigate();
                    }
                }
                
                break;
            case MenuSettingsGraphics.fog:
                Singleton<FlowControl>.instance.SetFog(!Singleton<FlowControl>.instance.GetFog());
                Fire_OnOffChange(Singleton<FlowControl>.instance.GetFog(), index, MenuSettingsOptions.graphicSettings);
                customSettings = true;
                FireOnChangeNavigate();
                break;
            case MenuSettingsGraphics.lights:
                // Same scheme as textures: left moves toward lower quality, and ChangeLightQuality
                // clamps an index of 5 back to 4.
                if (_isLeft)
                {
                    if (lightsIndex < lightsValues.Length)
                    {
                        lightsIndex++;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                    }
                }
                else
                {
                    if (lightsIndex > 0)
                    {
                        lightsIndex--;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                    }
                }
                ChangeLightQuality();
                break;
            // Changing the aspect ratio also replaces the resolution list and resets the
            // resolution to that bucket's first entry, through ChangeAspectRatio and
            // SetResolutionList.
            case MenuSettingsGraphics.aspectRatio:
                if (_isLeft)
                {
                    if (aspcetsIndex > 0)
                    {
                        aspcetsIndex--;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                        ChangeAspectRatio();
                    }
                }
                else
                {
                    if (aspcetsIndex < ascpectsOptions.Count-1)
                    {
                        aspcetsIndex++;
                        customSettings = true;
                        FireOnChangeQuality(3, QualitySettingsCustom.Custom);
                        FireOnChangeNavigate();
                        ChangeAspectRatio();
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stores the selected aspect ratio, reports the value read back from FlowControl and then
    /// switches the resolution list to match.
    /// </summary>
    void ChangeAspectRatio()
    {
        Singleton<FlowControl>.instance.SetAspectRatio(ascpectsOptions[aspcetsIndex]);
        FireOnChangeAspectRatio(index, Singleton<FlowControl>.instance.GetAspectRatio());
        SetResolutionList();

    }

    void ChangeScreenMode()
    {
        Singleton<FlowControl>.instance.SetScreenMode(screenModeOptions[screenModeIndex]);
        FireOnChangeFullScreen(index, Singleton<FlowControl>.instance.GetScreenMode());
    }

    /// <summary>
    /// Writes the resolution at resolutionIndex to FlowControl. Nothing is written when the current
    /// bucket is empty.
    /// </summary>
    void ChangeResolution()
    {        
        if (resolutionValues.Count > 0)
        {
            Singleton<FlowControl>.instance.SetResolution(resolutionValues[resolutionIndex]);
            FireOnChangeResolution(index, resolutionValues[resolutionIndex]);
            int _w = (int)Singleton<FlowControl>.instance.GetResolution().x;
            int _h = (int)Singleton<FlowControl>.instance.GetResolution().y;
        }
    }

    /// <summary>
    /// Moves to the first resolution of the current bucket and writes it. This is used when a
    /// bucket is first selected.
    /// </summary>
    void ResetResolution()
    {
        if (resolutionValues.Count > 0)
        {
            resolutionIndex = 0;
            Singleton<FlowControl>.instance.SetResolution(resolutionValues[resolutionIndex]);
            FireOnChangeResolution(1, resolutionValues[resolutionIndex]);
            int _w = (int)Singleton<FlowControl>.instance.GetResolution().x;
            int _h = (int)Singleton<FlowControl>.instance.GetResolution().y;
        }
    }

    /// <summary>
    /// Applies quality level generalQualityIndex as a preset. The Unity level name is parsed into
    /// QualitySettingsCustom, and the matching qualitydata entry sets vsync (on when vSyncCount is
    /// nonzero), shadows (on only for ShadowQuality.All, so HardOnly counts as off), fog, texture
    /// quality and light quality. The UI is then refreshed, and texturesIndex and lightsIndex are
    /// re-synced so the next left or right step starts from the preset.
    /// </summary>
    void ChangeGeneralQuality()
    {
        if (generalQualityIndex>4)
        {
            generalQualityIndex = 4;            
        }
        // Enum.Parse throws ArgumentException when the quality level name does not match a
        // QualitySettingsCustom member exactly.
        QualitySettingsCustom customQuality = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), qualityNames[generalQualityIndex]);
        Singleton<FlowControl>.instance.SetGeneralQuality((QualitySettingsCustom)customQuality);
        FireOnChangeQuality(index, customQuality);
        if (qualitydata.qualityItem[generalQualityIndex].vSyncCount==0)
        {
            Singleton<FlowControl>.instance.SetVsync(false);
        }
        else
        {
            Singleton<FlowControl>.instance.SetVsync(true);
        }

        if (qualitydata.qualityItem[generalQualityIndex].shadows == ShadowQuality.All)
        {
            Singleton<FlowControl>.instance.SetShadows(true);
        }
        else
        {
            Singleton<FlowControl>.instance.SetShadows(false);
        }

        Singleton<FlowControl>.instance.SetFog(qualitydata.qualityItem[generalQualityIndex].fog);
        // textureQuality is turned into a quality level by IntToQualitySettingsCustomTexture,
        // where a higher value means lower quality. pixelLightCount goes through
        // IntToQualitySettingsCustomLights, where a higher value means higher quality.
        Singleton<FlowControl>.instance.SetTextureQuality(IntToQualitySettingsCustomTexture(qualitydata.qualityItem[generalQualityIndex].textureQuality));
        Singleton<FlowControl>.instance.SetLightQuality(IntToQualitySettingsCustomLights(qualitydata.qualityItem[generalQualityIndex].pixelLightCount));

        Fire_OnOffChange(Singleton<FlowControl>.instance.GetVsync(), 3, MenuSettingsOptions.graphicSettings);
        Fire_OnOffChange(Singleton<FlowControl>.instance.GetShadows(), 4, MenuSettingsOptions.graphicSettings);
        FireOnChangeQuality(6, Singleton<FlowControl>.instance.GetTextureQuality());
        texturesIndex = settingsmanager_OnChangeQualityLights(Singleton<FlowControl>.instance.GetTextureQuality());
        Fire_OnOffChange(Singleton<FlowControl>.instance.GetFog(), 6, MenuSettingsOptions.graphicSettings);
        FireOnChangeQuality(8, Singleton<FlowControl>.instance.GetLightQuality());
        lightsIndex = settingsmanager_OnChangeQualityLights(Singleton<FlowControl>.instance.GetLightQuality());
    }

    /// <summary>
    /// Converting the texturesValues entry to a string and parsing it yields the same enum value.
    /// Clamping first keeps an index of 5 from the left step inside the array.
    /// </summary>
    void ChangeTextureQuality()
    {
        if (texturesIndex>4)
        {
            texturesIndex = 4;
        }
        QualitySettingsCustom customQuality = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), texturesValues[texturesIndex].ToString());
        Singleton<FlowControl>.instance.SetTextureQuality((QualitySettingsCustom)customQuality);
        FireOnChangeQuality(index, (QualitySettingsCustom)customQuality);
    }

    void ChangeLightQuality()
    {
        if (lightsIndex > 4)
        {
            lightsIndex = 4;
        }
        QualitySettingsCustom customQuality = (QualitySettingsCustom)System.Enum.Parse(typeof(QualitySettingsCustom), lightsValues[lightsIndex].ToString());
        Singleton<FlowControl>.instance.SetLightQuality((QualitySettingsCustom)customQuality);
        FireOnChangeQuality(index, (QualitySettingsCustom)customQuality);
    }

    /// <summary>
    /// Apply handler. Any difference from the snapshot, aspect ratio included, sets hasChanges,
    /// which then stays true until StartGraphics runs again. With changes, the restart popup opens.
    /// Without changes, Deselect leaves the screen and writes back the snapshot, which matches the
    /// current values.
    /// </summary>
    void UpdateSettings()
    {
        if (_startVector != Singleton<FlowControl>.instance.GetResolution() ||
            _screenmode != Singleton<FlowControl>.instance.GetScreenMode() ||
            _general != Singleton<FlowControl>.instance.GetGeneralQuality() ||
            _vsync != Singleton<FlowControl>.instance.GetVsync() ||
            _shadows != Singleton<FlowControl>.instance.GetShadows() ||
            _texture != Singleton<FlowControl>.instance.GetTextureQuality() ||
            _fog != Singleton<FlowControl>.instance.GetFog() ||
            _lights != Singleton<FlowControl>.instance.GetLightQuality() ||
            _aspect != Singleton<FlowControl>.instance.GetAspectRatio())
        {
            hasChanges = true;
        }
        if (hasChanges)
        {
            FireOnPopupWarningRestart();
            actualSettings = MenuSettingsOptions.popupRestart;
        }
        else
        {
            Deselect(actualSettings);
        }        
    }

    /// <summary>
    /// Converts the stored light quality to Unity's pixel light count, from 0 for VeryLow to 4 for
    /// VeryHigh. Custom leaves the count unchanged.
    /// </summary>
    void SetLighting()
    {
        switch (Singleton<FlowControl>.instance.GetLightQuality())
        {
            case QualitySettingsCustom.VeryLow:
                QualitySettings.pixelLightCount = 0;
                break;
            case QualitySettingsCustom.Low:
                QualitySettings.pixelLightCount = 1;
                break;
            case QualitySettingsCustom.Medium:
                QualitySettings.pixelLightCount = 2;
                break;
            case QualitySettingsCustom.High:
                QualitySettings.pixelLightCount = 3;
                break;
            case QualitySettingsCustom.VeryHigh:
                QualitySettings.pixelLightCount = 4;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Inverse of SetLighting: pixel light counts 0 to 4 map to VeryLow through VeryHigh. Any other
    /// count, such as 5, falls back to Low.
    /// </summary>
    private QualitySettingsCustom IntToQualitySettingsCustomLights(int _index)
    {
        QualitySettingsCustom _settings = QualitySettingsCustom.Low;
        if (_index == 0)
        {
            _settings = QualitySettingsCustom.VeryLow;
        }
        else if (_index == 1)
        {
            _settings = QualitySettingsCustom.Low;
        }
        else if (_index == 2)
        {
            _settings = QualitySettingsCustom.Medium;
        }
        else if (_index == 3)
        {
            _settings = QualitySettingsCustom.High;
        }
        else if (_index == 4)
        {
            _settings = QualitySettingsCustom.VeryHigh;
        }
        return _settings;
    }

    /// <summary>
    /// masterTextureLimit is the number of mip levels Unity drops from every texture, so 0 gives
    /// full-resolution textures. VeryLow and Low both use 3.
    /// </summary>
    void SetTexture()
    {
        switch (Singleton<FlowControl>.instance.GetTextureQuality())
        {
            case QualitySettingsCustom.VeryLow:
                QualitySettings.masterTextureLimit = 3;
                break;
            case QualitySettingsCustom.Low:
                QualitySettings.masterTextureLimit = 3;
                break;
            case QualitySettingsCustom.Medium:
                QualitySettings.masterTextureLimit = 2;
                break;
            case QualitySettingsCustom.High:
                QualitySettings.masterTextureLimit = 1;
                break;
            case QualitySettingsCustom.VeryHigh:
                QualitySettings.masterTextureLimit = 0;
                break;
            default:
                break;
        }
	}

    /// <summary>
    /// Converts a texture limit to a quality level, highest quality at 0. Example: a limit of 2
    /// gives Medium. Any value other than 0 to 3, such as 4, falls back to Low.
    /// </summary>
    private QualitySettingsCustom IntToQualitySettingsCustomTexture(int _index)
    {
        QualitySettingsCustom _settings = QualitySettingsCustom.Low;
        if (_index == 0)
        {
            _settings = QualitySettingsCustom.VeryHigh;
        }
        else if (_index == 1)
        {
            _settings = QualitySettingsCustom.High;
        }
        else if (_index == 2)
        {
            _settings = QualitySettingsCustom.Medium;
        }
        else if (_index == 3)
        {
            _settings = QualitySettingsCustom.Low;
        }
        return _settings;
    }

    void SetFog()
    {
        if (Singleton<FlowControl>.instance.GetFog())
        {
            RenderSettings.fog = true;            
        }
        else
        {
            RenderSettings.fog = false;
        }
    }

    void SetVsync()
    {
        if (Singleton<FlowControl>.instance.GetVsync())
        {
            // A vSyncCount of 1 waits for every vertical blank, and 0 turns syncing off.
            QualitySettings.vSyncCount = 1;
        }
        else
        {
            QualitySettings.vSyncCount = 0;
        }
    }

    void SetShadows()
    {
        if (Singleton<FlowControl>.instance.GetShadows())
        {
            QualitySettings.shadows = ShadowQuality.All;
        }
        else
        {
            QualitySettings.shadows = ShadowQuality.Disable;
        }
    }

    /// <summary>
    /// Adding 100 always saturates to 100 in SetAudioSettings for any current value of 0 or more.
    /// Each channel's row is then updated with the stored value.
    /// </summary>
    void ResetAudioSettings()
    {
        for (int i = 0; i < audioOptions.Length; i++)
        {
            SetAudioSettings(audioOptions[i], 100);
            Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(audioOptions[i]), i);
        }
    }

    /// <summary>
    /// Steps the highlighted channel by one point. The 0 and 100 checks keep it from stepping past
    /// either end, and the slider sound only plays when a step happened.
    /// </summary>
    void SelectAudioSettings(bool _isLeft)
    {
        if (_isLeft)
        {
            if (Singleton<FlowControl>.instance.GetAudioSettings(audioOptions[index]) > 0)
            {
                SetAudioSettings(audioOptions[index], -1);
                Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(audioOptions[index]), index);
                FireOnChangeSlider();
            }
        }
        else
        {
            if (Singleton<FlowControl>.instance.GetAudioSettings(audioOptions[index]) < 100)
            {
                SetAudioSettings(audioOptions[index], 1);
                Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(audioOptions[index]), index);
                FireOnChangeSlider();
            }
        }
    }

    /// <summary>
    /// Adds _value to a channel and clamps the upper end at 100. Example: 99 plus 1 gives 100
    /// because 99 is at least 100 - 1, and 50 plus 1 gives 51. The result is stored in FlowControl
    /// and then passed to the sound engine.
    /// </summary>
    void SetAudioSettings(SettingsOption _options, int _value)
    {
        int _updatedValue;
        int _actualValue = Singleton<FlowControl>.instance.GetAudioSettings(_options);
        if (_value > 0 && _actualValue >= (100 - _value))
        {
            _updatedValue = 100;
        }
        else if (_value < 0 && _actualValue <= (_value))
        {
            _updatedValue = 0;
        }
        else
        {
            _updatedValue = Singleton<FlowControl>.instance.GetAudioSettings(_options) + _value;
        }
        Singleton<FlowControl>.instance.SetAudioSettings(_options, _updatedValue);
        SendToWwise(_options, _updatedValue);
    }

    /// <summary>
    /// Pushes the volume to the sound engine as a global RTPC, with no game object given. Each
    /// channel has its own parameter, and the last argument is the change duration.
    /// </summary>
    void SendToWwise(SettingsOption _options, float _value)
    {
        switch (_options)
        {
            case SettingsOption.MasterVolume:
                AkSoundEngine.SetRTPCValue("audio_options_volume_master", _value, null, 1);
                break;
            case SettingsOption.MusicVolume:
                AkSoundEngine.SetRTPCValue("audio_options_volume_music", _value, null, 1);
                break;
            case SettingsOption.AmbientVolume:
                AkSoundEngine.SetRTPCValue("audio_options_volume_ambient", _value, null, 1);
                break;
            case SettingsOption.AnnouncerVolume:
                AkSoundEngine.SetRTPCValue("audio_options_volume_announcer", _value, null, 1);
                break;
            case SettingsOption.VoiceVolume:
                AkSoundEngine.SetRTPCValue("audio_options_volume_voice", _value, null, 1);
                break;
            case SettingsOption.SFXVolume:
                AkSoundEngine.SetRTPCValue("audio_options_volume_soundfx", _value, null, 1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Target of the one-second Invoke in Deselect when leaving the general screen. It closes all
    /// menus and returns to the main menu.
    /// </summary>
    void Menu()
    {
        gm.CloseAll();
        gm.GoToMenu();
    }

    /// <summary>
    /// Each Fire helper checks for null because an event with no subscribers is null in C#, and
    /// invoking it would throw.
    /// </summary>
    void FireOnPopupWarningCancel()
    {
        if (OnPopupWarningCancel != null)
        {
            OnPopupWarningCancel();
        }
    }

    void FireOnPopupForceRestart()
    {
        if (OnPopupForceRestart != null)
        {
            OnPopupForceRestart();
        }
    }

    void FireOnPopupWarningRestart()
    {
        if (OnPopupWarningRestart != null)
        {
            OnPopupWarningRestart();
        }
    }

    void FireOnClick()
    {
        if (AudioOnClick != null)
        {
            AudioOnClick();
        }
    }

    void FireOnChangeNavigate()
    {
        if (AudioOnChangeNavigate != null)
        {
            AudioOnChangeNavigate();
        }
    }

    void FireOnChangeSlider()
    {
        if (AudioOnChangeSlider != null)
        {
            AudioOnChangeSlider();
        }
    }

    void FireOnIntro()
    {
        if (AudioOnIntro != null)
        {
            AudioOnIntro();
        }
    }

    void FireOnBack()
    {
        if (AudioOnBack != null)
        {
            AudioOnBack();
        }
    }

    void FireOnP2Binding(bool open)
    {
        if (OnP2Binding != null)
        {
            OnP2Binding(open);
        }
    }

    void FireOnChangeDifficulty(AIDifficultyLevel difficulty)
    {
        if (OnChangeDifficulty != null)
        {
            OnChangeDifficulty(difficulty);
        }
    }

	void Fire_OnOffChange(bool _value, int _index,MenuSettingsOptions actualSettings)
	{
		if (OnIndicatorValueChange != null)
		{
			OnIndicatorValueChange(_value, _index, actualSettings);
		}
	}

	/// <summary>
	/// Public so that other components can drive the same selection events.
	/// </summary>
	public void Fire_ChangeSelected(int _index,MenuSettingsOptions actualSettings)
    {
        if (OnChangeSelected != null)
        {
            OnChangeSelected(_index, actualSettings);
        }
    }

    public void Fire_SelectButton(int _index,MenuSettingsOptions actualSettings)
    {
        if (OnSelectButton != null)
        {
            OnSelectButton(_index, actualSettings);
        }
    }

    /// <summary>
    /// Raises the enter event, then pushes current values to the UI for screens that show them.
    /// Graphics is absent because StartGraphics has already done this before SelectGeneral calls
    /// here.
    /// </summary>
    public void Fire_EnterScreen(int _index, MenuSettingsOptions actualSettings) {
        if (OnEnterScreen != null) {
            OnEnterScreen(_index, actualSettings);
        }
        switch (actualSettings)
        {
            case MenuSettingsOptions.language:
                break;
            case MenuSettingsOptions.gameSettings:
                FireOnChangeDifficulty(Singleton<FlowControl>.instance.GetDifficulty());
                // Syncs difficultyIndex with the stored difficulty so that the next left or right
                // step starts from it.
                difficultyIndex = GetDifficultyIndex(Singleton<FlowControl>.instance.GetDifficulty());
                // Row 1 is the hazard indicator and row 2 the second toggle, matching the order of
                // gameOptions.
                Fire_OnOffChange(Singleton<FlowControl>.instance.GetHazardIndicator(), 1, MenuSettingsOptions.gameSettings);
                Fire_OnOffChange(Singleton<FlowControl>.instance.GetTwitterIndicator(), 2, MenuSettingsOptions.gameSettings);
                break;
            case MenuSettingsOptions.buttonSettings:
                break;
            case MenuSettingsOptions.graphicSettings:                
                break;
            case MenuSettingsOptions.audioSettings:
                for (int i = 0; i < audioOptions.Length; i++) {
                    Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(audioOptions[i]), i);
                }
                break;
            case MenuSettingsOptions.general:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Difficulty position: Easy 0, Normal 1, Hard 2, and any other level 0.
    /// </summary>
    private int GetDifficultyIndex(AIDifficultyLevel _diff)
    {
        int _index = 0;
        switch (_diff)
        {
            case AIDifficultyLevel.Easy:
                _index = 0;
                break;
            case AIDifficultyLevel.Normal:
                _index = 1;
                break;
            case AIDifficultyLevel.Hard:
                _index = 2;
                break;
            default:
                break;
        }
        return _index;
    }

	public void Fire_ExitScreen(int _index, MenuSettingsOptions actualSettings) {
        if (OnExitScreen != null) {
            OnExitScreen(_index, actualSettings);
        }
    }

    public void Fire_OnResetAll(int _index, MenuSettingsOptions actualSettings)
    {
        if (OnResetAll != null)
        {
            OnResetAll(_index, actualSettings);
        }
    }

    public void FireOnChangeResolution(int _index, Vector2 _resolution)
    {
        if (OnChangeResolution != null)
        {
            OnChangeResolution(_index, _resolution);
        }
    }

    public void FireOnChangeQuality(int _index, QualitySettingsCustom _value)
    {
        if (OnChangeQuality != null)
        {
            OnChangeQuality(_index, _value);
        }
    }

    public void FireOnChangeFullScreen(int _index, MenuSettingsScreenMode _value)
    {
        if (OnChangeFullScreen != null)
        {
            OnChangeFullScreen(_index, _value);
        }
    }

    public void FireOnChangeAspectRatio(int _index, AspectRatio _value)
    {
        if (OnChangeAspectRatio != null)
        {
            OnChangeAspectRatio(_index, _value);
        }
    }

    void Fire_OnVolumeChange(int _value, int _index)
    {
        if (OnVolumeValueChange != null)
        {
            OnVolumeValueChange(_value, _index);
        }
    }
}
