/*
 * Runs the general settings page of the pause menu: it moves a cursor over the options array,
 * toggles two indicator flags, changes six volume levels and handles controller reorder. Values
 * are stored in the FlowControl singleton and mirrored to PauseManager. UI rows learn about
 * changes through events keyed by row index. Update acts only while the pause state is
 * GeneralSettings; each frame it runs cursor navigation first and then the handler for the option
 * under the cursor. OnPauseEnter pushes stored values to the UI each time the pause screen opens.
 */
using UnityEngine;

public class SettingsManager : MonoBehaviour
{
    private PauseManager pausemanager;
    private GutsPlayerManager gutsPlayerManager;
    public int controllerID;
    /// <summary>
    /// Cursor row in options, kept between 0 and options.Length - 1 by MenuNavigate.
    /// </summary>
    private int index;
    /// <summary>
    /// Option under the cursor, taken from options[index]; Update dispatches on it. It starts as
    /// Navigate, which falls to EnterScreen on the first active frame.
    /// </summary>
    private SettingsOption navigationState;
    public UI_SettingsItem[] options;
    /// <summary>
    /// Reorder countdown state: reorderReady is set after ActionA removes all players,
    /// reorderTimerActivated once enough players are back, and the timer counts down from
    /// reorderTimeMax (0.3) before the reorder ends.
    /// </summary>
    private float reorderTimer;
    private float reorderTimeMax = 0.3f;
    private bool reorderReady;
    private bool reorderTimerActivated;

    public ButtonAtlasChanger buttonAtlasChangerPause;

    #region Event Handlers
    public delegate void HandleNavegationEvents(int _index);
    public event HandleNavegationEvents OnEnterScreen;
    public event HandleNavegationEvents OnExitScreen;

    public delegate void HandleSelectedEvents(SettingsOption option, int _index);
    public event HandleSelectedEvents OnDeselect;
    public event HandleSelectedEvents OnChangeSelected;

    public delegate void HandleIndicatorEvents(bool _value, int _index);
    public event HandleIndicatorEvents OnIndicatorValueChange;

    public delegate void HandleVolumeEvents(int _value, int _index);
    public event HandleVolumeEvents OnVolumeValueChange;
    #endregion

    /// <summary>
    /// Finds the scene's managers and subscribes to PauseManager's screen entry, so
    /// FindObjectOfType must succeed here for Update and OnPauseEnter to work.
    /// </summary>
    void Start()
    {
        pausemanager = FindObjectOfType<PauseManager>();
        gutsPlayerManager = FindObjectOfType<GutsPlayerManager>();
        navigationState = SettingsOption.Navigate;

        //PauseManager events
        pausemanager.OnEnterScreen += OnPauseEnter;
        reorderTimer = reorderTimeMax;
    }

    void OnDestroy()
    {
        pausemanager.OnEnterScreen -= OnPauseEnter;
    }

    /// <summary>
    /// Each pause entry records the controller that opened it, clears any reorder in progress, and
    /// refreshes the UI from FlowControl using fixed row indices: 0 for the Twitter indicator, 1
    /// for hazard, and 2 to 7 for the volumes.
    /// </summary>
    void OnPauseEnter(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
    {
        controllerID = _player;
        reorderTimer = reorderTimeMax;
        reorderTimerActivated = false;
        reorderReady = false;

        #region Options Fire
        Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetHazardIndicator(), 1);
        Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetTwitterIndicator(), 0);
        Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.MasterVolume), 2);
        Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.MusicVolume), 3);
        Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.AmbientVolume), 4);
        Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.AnnouncerVolume), 5);
        Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.VoiceVolume), 6);
        Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.SFXVolume), 7);
        #endregion
    }

    void Update()
    {
        // MenuNavigate runs before the option handler, so a move made this frame already changes
        // which handler runs below.
        if (pausemanager.pauseState == PauseState.GeneralSettings && gutsPlayerManager != null)
        {
            MenuNavigate();

            if (navigationState == SettingsOption.HazardIndicator)
            {
                MenuHazardIndicator();
            }
            else if (navigationState == SettingsOption.TwitterIndicator)
            {
                MenuTwitterIndicator();
            }
            else if (navigationState == SettingsOption.MasterVolume)
            {
                MenuVolumeChange(navigationState);
            }
            else if (navigationState == SettingsOption.MusicVolume)
            {
                MenuVolumeChange(navigationState);
            }
            else if (navigationState == SettingsOption.AmbientVolume)
            {
                MenuVolumeChange(navigationState);
            }
            else if (navigationState == SettingsOption.AnnouncerVolume)
            {
                MenuVolumeChange(navigationState);
            }
            else if (navigationState == SettingsOption.VoiceVolume)
            {
                MenuVolumeChange(navigationState);
            }
            else if (navigationState == SettingsOption.SFXVolume)
            {
                MenuVolumeChange(navigationState);
            }
            else if (navigationState == SettingsOption.Reorder)
            {
                MenuReorder();
            }
            else
            {
                // Any other option, such as Navigate, sets navigationState from the cursor row and
                // fires OnEnterScreen. While the row's option stays unhandled, this repeats every
                // frame.
                EnterScreen();
            }
        }
    }

    /// <summary>
    /// Returns false and subtracts Time.fixedDeltaTime while the timer is above zero; once it is at
    /// or below zero it refills to _maxTime and returns true. With 0.3 and a step of 0.02, it takes
    /// roughly sixteen calls to return true.
    /// </summary>
    private bool CountdownTime(ref float _timer, float _maxTime)
    {
        if (_timer > 0)
        {
            _timer = _timer - Time.fixedDeltaTime;
            return false;
        }

        _timer = _maxTime;
        return true;
    }

    #region Navigation
    /// <summary>
    /// Syncs navigationState with the row under the cursor and tells listeners which row was
    /// entered.
    /// </summary>
    private void EnterScreen()
    {
        navigationState = options[index].settingOption;

        Fire_OnEnterScreen(index);
    }

    private void MenuNavigate()
    {
        // Ignores input when no players are connected, or when a versus game has only one player,
        // because players[controllerID] could be missing during a reorder.
        if (gutsPlayerManager.players.Count == 0 || (gutsPlayerManager.players.Count == 1 && Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.LocalVersus))
            return;

        if (gutsPlayerManager.players[controllerID].Actions.Up.WasPressed)
        {
            if (index > 0)
            {
                index--;
                navigationState = options[index].settingOption;
                Fire_OnChangeSelected(options[index].settingOption, index);

                Debug.Log(index);
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Down.WasPressed)
        {
            if (index < options.Length - 1)
            {
                index++;
                navigationState = options[index].settingOption;
                Fire_OnChangeSelected(options[index].settingOption, index);

                Debug.Log(index);
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.ActionY.WasPressed)
        {
            ResetToDefault();
        }
        else if (gutsPlayerManager.players[controllerID].Actions.ActionB.WasPressed)
        {
            // Back starts PauseManager's return coroutine and tells the current row it lost focus.
            StartCoroutine(pausemanager.MenuMiddleBack());
            Fire_OnDeselect(options[index].settingOption, index);
        }
    }

    /// <summary>
    /// Turns the hazard and Twitter indicators on only when they are off, so each toggle and its
    /// PauseManager sync happen at most once. Every volume is then set to 100; SetAudioSettings
    /// with +100 clamps any level from 0 upward to 100.
    /// </summary>
    private void ResetToDefault()
    {
        if (!Singleton<FlowControl>.instance.GetHazardIndicator())
        {
            Singleton<FlowControl>.instance.SetHazardIndicator(!Singleton<FlowControl>.instance.GetHazardIndicator());
            HazardIndicatorChange();
            Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetHazardIndicator(), 1);
        }

        print("twitter " + Singleton<FlowControl>.instance.GetTwitterIndicator());

        if (!Singleton<FlowControl>.instance.GetTwitterIndicator())
        {
            Singleton<FlowControl>.instance.SetTwitterIndicator(!Singleton<FlowControl>.instance.GetTwitterIndicator());
            TwitterIndicatorChange();
            Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetTwitterIndicator(), 0);
        }

        // Casts 2 through 7 to SettingsOption, so this reaches the volume options only if those
        // enum members hold these numbers; the same i is the UI row used in OnPauseEnter.
        for (int i = 2; i < 8; i++)
        {
            SetAudioSettings((SettingsOption)i, 100);
            Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings((SettingsOption)i), i);
        }
    }

    /// <summary>
    /// Left and Right both flip the hazard flag, then PauseManager's hazard UI, then the row under
    /// the cursor.
    /// </summary>
    private void MenuHazardIndicator()
    {
        if (gutsPlayerManager.players[controllerID].Actions.Left.WasPressed)
        {
            Singleton<FlowControl>.instance.SetHazardIndicator(!Singleton<FlowControl>.instance.GetHazardIndicator());
            HazardIndicatorChange();
            Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetHazardIndicator(), (int)(index));
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Right.WasPressed)
        {
            Singleton<FlowControl>.instance.SetHazardIndicator(!Singleton<FlowControl>.instance.GetHazardIndicator());
            HazardIndicatorChange();
            Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetHazardIndicator(), (int)(index));
        }
    }

    private void MenuReorder()
    {
        // Once the reorder is armed, the countdown runs each frame; when it expires the reorder
        // state clears and button icons are refreshed for the new controller order.
        if (reorderTimerActivated && CountdownTime(ref reorderTimer, reorderTimeMax))
        {
            reorderReady = false;
            reorderTimerActivated = false;

            if (buttonAtlasChangerPause != null)
            {
                buttonAtlasChangerPause.CheckAtlasSwaps();
            }
        }

        // After players are removed, the countdown starts only when the expected count reconnects:
        // two for local versus, one for local arcade.
        if (reorderReady && !reorderTimerActivated &&
            Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.LocalVersus &&
            gutsPlayerManager.players.Count == 2)
        {
            reorderTimerActivated = true;
        }
        else if (reorderReady && !reorderTimerActivated &&
            Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.LocalArcade &&
            gutsPlayerManager.players.Count == 1)
        {
            reorderTimerActivated = true;
        }

        // This guard sits after the timer code, so the countdown keeps running while no players
        // are connected.
        if (gutsPlayerManager.players.Count == 0 || (gutsPlayerManager.players.Count == 1 && Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.LocalVersus))
            return;

        // The first ActionA removes all players and starts waiting for them to reconnect; later
        // presses do nothing until the countdown clears reorderReady.
        if (!reorderReady && gutsPlayerManager.players[controllerID].Actions.ActionA.WasPressed)
        {
            gutsPlayerManager.RemoveAllPlayers();
            reorderReady = true;
        }
    }

    private void MenuTwitterIndicator()
    {
        if (gutsPlayerManager.players[controllerID].Actions.Left.WasPressed)
        {
            Singleton<FlowControl>.instance.SetTwitterIndicator(!Singleton<FlowControl>.instance.GetTwitterIndicator());
            TwitterIndicatorChange();
            Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetTwitterIndicator(), (int)(index));
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Right.WasPressed)
        {
            Singleton<FlowControl>.instance.SetTwitterIndicator(!Singleton<FlowControl>.instance.GetTwitterIndicator());
            TwitterIndicatorChange();
            Fire_OnIndicatorChange(Singleton<FlowControl>.instance.GetTwitterIndicator(), (int)(index));
        }
    }

    /// <summary>
    /// Uses IsPressed rather than WasPressed, so holding a direction changes the volume by 1 every
    /// frame; the checks stop at 0 and 100.
    /// </summary>
    private void MenuVolumeChange(SettingsOption _options)
    {
        if (gutsPlayerManager.players[controllerID].Actions.Left.IsPressed)
        {
            if (Singleton<FlowControl>.instance.GetAudioSettings(_options) > 0)
            {
                SetAudioSettings(_options, -1);
                Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(_options), index);
            }
        }
        else if (gutsPlayerManager.players[controllerID].Actions.Right.IsPressed)
        {
            if (Singleton<FlowControl>.instance.GetAudioSettings(_options) < 100)
            {
                SetAudioSettings(_options, 1);
                Fire_OnVolumeChange(Singleton<FlowControl>.instance.GetAudioSettings(_options), index);
            }
        }
    }
    #endregion

    #region Sync with PauseManager
    private void HazardIndicatorChange()
    {
        pausemanager.ToggleHazardUI();
    }

    private void TwitterIndicatorChange()
    {
        pausemanager.ReOpenTwitter();
    }

    /// <summary>
    /// Clamps the current level plus _value to 0 to 100, then writes it to FlowControl and
    /// PauseManager so stored and live audio match. For example, 99 with +1 meets 99 &gt;= 99 and
    /// becomes 100, and 40 with -1 becomes 39.
    /// </summary>
    private void SetAudioSettings(SettingsOption _options, int _value)
    {
        int newValue;
        int currentValue = Singleton<FlowControl>.instance.GetAudioSettings(_options);

        if (_value > 0 && currentValue >= 100 - _value)
        {
            newValue = 100;
        }
        else if (_value < 0 && currentValue <= _value)
        {
            newValue = 0;
        }
        else
        {
            newValue = Singleton<FlowControl>.instance.GetAudioSettings(_options) + _value;
        }

        Singleton<FlowControl>.instance.SetAudioSettings(_options, newValue);
        pausemanager.SetAudioSettings(_options, newValue);
    }
    #endregion

    #region Handlers
    /// <summary>
    /// Each helper raises its event only when something has subscribed, because raising an event
    /// with no handlers would throw.
    /// </summary>
    void Fire_OnChangeSelected(SettingsOption option, int _index)
    {
        if (OnChangeSelected != null)
            OnChangeSelected(option, _index);
    }

    void Fire_OnIndicatorChange(bool _value, int _index)
    {
        if (OnIndicatorValueChange != null)
            OnIndicatorValueChange(_value, _index);
    }

    void Fire_OnVolumeChange(int _value, int _index)
    {
        if (OnVolumeValueChange != null)
            OnVolumeValueChange(_value, _index);
    }

    void Fire_OnDeselect(SettingsOption option, int _index)
    {
        if (OnDeselect != null)
            OnDeselect(option, _index);
    }

    void Fire_OnEnterScreen(int _index)
    {
        if (OnEnterScreen != null)
            OnEnterScreen(_index);
    }

    void Fire_OnExitScreen(int _index)
    {
        if (OnExitScreen != null)
            OnExitScreen(_index);
    }
    #endregion
}
