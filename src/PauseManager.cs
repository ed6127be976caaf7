/*
 * Runs the in-fight pause menu by reading InControl input through gutsPlayerManager and steering
 * UFE's pause state. FixedUpdate watches for a Start press and toggles UFE's pause; OnPause,
 * subscribed to UFE's OnGamePaused, then records isPaused, hides menu items by game mode, picks
 * the first active item and fires the screen and audio events that other components subscribe to.
 * While paused, Update moves the selection, opens submenus or a confirmation step, and unpauses.
 * Two short timers stop the press that changes the pause state from also changing it back. Online
 * modes use a separate flag and the OnOnlinePause event and do not call UFE's PauseGame here.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class PauseManager : MonoBehaviour
{
    /// <summary>
    /// Shared signature for menu events: the 0-based index of the player who paused, the kind of
    /// item, and an index into menuItems.
    /// </summary>
    public delegate void PauseInputEvents(int _player, PauseItemType _itemType, int _menuNavigationIndex);
    public event PauseInputEvents OnChangeSelected;
    public event PauseInputEvents OnSelectButton;
    public event PauseInputEvents OnDeselectButton;
    /// <summary>
    /// Used only by OnEnterScreen, which also carries the pausing player's character name and ID.
    /// </summary>
    public delegate void PauseInputCharEvents(int _player, PauseItemType _itemType, int _menuNavigationIndex,  string _charID, Characters _char); 
    public event PauseInputCharEvents OnEnterScreen;
    public event PauseInputEvents OnExitScreen;
    public event PauseInputEvents OnHoverButton;
    public delegate void PauseHandlerEvents();
    public event PauseHandlerEvents TurnOnScreen;
    public event PauseHandlerEvents TurnOffScreen;
    public event PauseHandlerEvents OnMoveSetEnter;
    public event PauseInputEvents OnTabChange;
    public event PauseInputEvents OnMenuSwap;
    /// <summary>
    /// Carries the new online pause flag, true when opened and false when closed.
    /// </summary>
    public delegate void PauseOnlineEvents(bool pause);
    public event PauseOnlineEvents OnOnlinePause;
    // AUDIO MANAGING
    public delegate void PauseAudioEvents();
    public event PauseAudioEvents OnPauseAudio;
    public event PauseAudioEvents OnResumeAudio;
    public event PauseAudioEvents OnStopAudio;


    private bool changingScene;

    public GameObject pausePanelGO;
    public float exitSceneTime = 1;

    protected UFE ufe;
    private GutsPlayerManager gutsPlayerManager;
    private InControl.InControlManager inControlManager;
    private HazardsManager hazardManager;
    private TwitterManager twitterManager;

    private bool initialized;

    private bool isPaused;       
    /// <summary>
    /// 0-based index into gutsPlayerManager.players; UFE's controls and players are numbered from
    /// 1, so calls into UFE pass playerPaused + 1.
    /// </summary>
    private int playerPaused;

    /// <summary>
    /// Seconds after pausing before Start or Cancel may unpause, counted down in Update by
    /// CheckUnpauseDelay.
    /// </summary>
    private float timeToUnpauseMax = .2f;
    private bool canUnpause = true;

    /// <summary>
    /// Seconds after unpausing before Start may pause again, counted down in FixedUpdate by
    /// CheckPauseDelay.
    /// </summary>
    private float timeToPauseMax = .5f;
    private bool canPause = true;

    public PauseState pauseState;

    /// <summary>
    /// Index into menuItems of the highlighted item; NavigateMenu keeps it between
    /// initialMenuNavegationIndex and menuItems.Length - 1.
    /// </summary>
    private int menuNavigationIndex;
    /// <summary>
    /// Lowest index Up can reach, set by ResetIndexes to the first active item.
    /// </summary>
    private int initialMenuNavegationIndex;

    /// <summary>
    /// Set by an Up or Down press so NavigateMenu calls Hover in the same frame; Hover and
    /// CheckConfirmation clear it.
    /// </summary>
    private bool isHover;

    public UI_PauseMenuItem[] menuItems;
    public UIGrid grid;

    private int _lastHoverIndex;
    private int _hoverIndex;

    public GameObject[] middleHovers;

    public GameObject howToPlayContainer;

    private float timeToUnpause;
    private float timeToPause;

    private bool onlinePaused;

    /// <summary>
    /// Pushes each stored volume setting from FlowControl into Wwise when the object loads, so
    /// levels apply before any menu opens.
    /// </summary>
    void Awake()
    {
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        inControlManager = Singleton<FlowControl>.instance.inControlManager;

		// Audio Options init
		SetAudioSettings(SettingsOption.AmbientVolume, Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.AmbientVolume));
		SetAudioSettings(SettingsOption.AnnouncerVolume, Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.AnnouncerVolume));
		SetAudioSettings(SettingsOption.MasterVolume, Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.MasterVolume));
		SetAudioSettings(SettingsOption.MusicVolume, Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.MusicVolume));
		SetAudioSettings(SettingsOption.SFXVolume, Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.SFXVolume));
		SetAudioSettings(SettingsOption.VoiceVolume, Singleton<FlowControl>.instance.GetAudioSettings(SettingsOption.VoiceVolume));
    }

    /// <summary>
    /// Finds the scene's UFE instance and subscribes pause, round-start and fighter-death handlers;
    /// the hazard and Twitter managers found here are the targets of the pass-through methods
    /// further down.
    /// </summary>
    void OnEnable()
    {
        ufe = UFE.FindObjectOfType<UFE>();

        ufe.OnGamePaused += OnPause;
	    ufe.OnRoundBegins += Initialize;
        ufe.OnFigherDie += Terminate;

        hazardManager = HazardsManager.FindObjectOfType<HazardsManager>();
        twitterManager = TwitterManager.FindObjectOfType<TwitterManager>();
    }         

	/// <summary>
	/// The round number or other int from OnRoundBegins is ignored; the only effect is to set
	/// initialized.
	/// </summary>
	public void Initialize(int newInt)
    {
        DelayedInitialization();
	}

	private void DelayedInitialization()
	{
		// Until this is set, FixedUpdate and Update do nothing, and Fire_EnterScreen and
		// Fire_ExitScreen are suppressed.
		initialized = true;
	}

    /// <summary>
    /// Deactivating the GameObject stops Update and FixedUpdate, so no pausing is possible after a
    /// fighter dies.
    /// </summary>
    private void Terminate(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Pause toggling is read here and not in Update: Resume sets InControl to update in
    /// FixedUpdate while unpaused, so the Start press is read in step with InControl's update.
    /// </summary>
    void FixedUpdate()
    {
        if (initialized && ufe.hasFightStarted)
        {
            // The online check does not wait for both UFE controllers to be ready, unlike the
            // offline branch.
            if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online)
            {
                OnlinePausing();
            }

            // Offline pausing needs both UFE controllers ready, no pause already active, and a
            // mode that is neither online mode.
            if (ufe.GetController(1).ready && ufe.GetController(2).ready && !isPaused && (Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineNormal && Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineRanked))
			{
				// Delay para que no se repita el llamado a esta funcion y reinicie el juego por la biblioteca InControl.
				if (canPause)
				{
					// Player 0 can pause in any offline mode; player 1 only in local versus, and
					// only if a second player exists.
					if (gutsPlayerManager.players.Count > 0 && gutsPlayerManager.players[0].Actions.Start.WasPressed)
					{
						// SetPauseStates runs before PauseGame so that playerPaused is already set
						// when OnPause and DelayOpenScreen use it.
						SetPauseStates(0);
						ufe.PauseGame(!ufe.isPaused());
                        // Starts the unpause cooldown, so that Update, which in the same frame may
                        // see the Start press that just paused, cannot unpause at once.
                        ReadyUnpauseDelay();
					}

					if ((Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) && gutsPlayerManager.players.Count > 1 &&
						gutsPlayerManager.players[1].Actions.Start.WasPressed)
					{
						SetPauseStates(1);						
						ufe.PauseGame(!ufe.isPaused());
                        ReadyUnpauseDelay();
					}
				}
				// Runs every tick while unpaused, so the cooldown started by an unpause ends
				// before canPause is read again.
				CheckPauseDelay();
			}
        }
    }

	/// <summary>
	/// Menu input is read only while paused and offline; NavigateMenu runs before
	/// CheckConfirmation, so an ActionA that moves a Retry selection into Confirmation cannot also
	/// confirm it in the same frame.
	/// </summary>
	void Update()
	{		
		if (initialized && ufe.hasFightStarted && ufe.GetController(1).ready && ufe.GetController(2).ready && isPaused && (Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineNormal && Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineRanked))
		{
			NavigateMenu(playerPaused);

			CheckConfirmation(0);

			if ((Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus))
			{
                CheckConfirmation(1);
			}

			CheckUnpauseDelay();
		}
	}

    /// <summary>
    /// Start toggles the onlinePaused flag and broadcasts it, and Cancel also closes it; listeners
    /// handle the display, since UFE's pause is not called here.
    /// </summary>
    private void OnlinePausing()
    {
        if (gutsPlayerManager.players.Count > 0)
        {
            if (!onlinePaused)
            {
                if (gutsPlayerManager.players[0].Actions.Start.WasPressed)
                {
                    onlinePaused = true;
                    Fire_OnlinePause(onlinePaused);
                }
            }
            else if (onlinePaused)
            {
                if (gutsPlayerManager.players[0].CancelWasPressed() || gutsPlayerManager.players[0].Actions.Start.WasPressed)
                {
                    onlinePaused = false;
                    Fire_OnlinePause(onlinePaused);
                }
                // While the online pause is open, ActionA disconnects through
                // MatchmakingController when one exists.
                if (gutsPlayerManager.players[0].Actions.ActionA.WasPressed && MatchmakingController.Instance != null)
                {
                    MatchmakingController.Instance.Disconnect(true);
                }
            }
        }
    }

	private void ReadyPauseDelay()
	{
		canPause = false;
        timeToPause = timeToPauseMax;
	}

	/// <summary>
	/// Counts the timer down by unscaled time, which still advances while the game is paused; once
	/// it is no longer positive, the next call sets canPause.
	/// </summary>
	private void CheckPauseDelay()
	{
		if (!canPause)
		{
			if (timeToPause > 0)
            {
                timeToPause -= Time.unscaledDeltaTime;
            }
            else if (timeToPause != 0)
            {
                canPause = true;
            }
		}
	}

    private void ReadyUnpauseDelay()
    {
        canUnpause = false;
        timeToUnpause = timeToUnpauseMax;
    }

    /// <summary>
    /// Same pattern as CheckPauseDelay. With 0.2 seconds and 0.016-second frames, 13 frames bring
    /// the timer to about -0.008, and the 14th call sets canUnpause.
    /// </summary>
    private void CheckUnpauseDelay()
    {
        if (!canUnpause)
        {
            if (timeToUnpause > 0)
            {
                timeToUnpause -= Time.unscaledDeltaTime;
            }
            else if (timeToUnpause != 0)
            {
                canUnpause = true;
            }
        }
    }

    /// <summary>
    /// Works only in the Menu and Confirmation states; submenus such as MoveList or ButtonConfig
    /// take no navigation here.
    /// </summary>
    private void NavigateMenu(int _playerPaused)
    {
        if (pauseState == PauseState.Menu)
        {
            if (gutsPlayerManager.players[_playerPaused].Actions.Down.WasPressed)
            {

                // Down is ignored on the last item. Otherwise it steps to the next item, skipping
                // inactive ones.
                if (menuNavigationIndex < menuItems.Length - 1)
				{
					if (menuItems[menuNavigationIndex + 1].gameObject.activeSelf && menuNavigationIndex < menuItems.Length - 1)
					{
						menuNavigationIndex++;
					}
					else
					{
						// With 11 items, index 7 and item 8 inactive, the index goes to 8, and the
						// loop passes inactive items until it stops on an active one or on index
						// 10. If stepping reaches 10 from index 9, it is taken back to 9.
						menuNavigationIndex++;

						if (menuNavigationIndex >= (menuItems.Length -1))
						{
							menuNavigationIndex--;
						}
						else
						{
							while (!menuItems[menuNavigationIndex].gameObject.activeSelf && menuNavigationIndex < menuItems.Length - 1)
							{
								menuNavigationIndex++;
							}
						}
					}
				}
                // ChangeSelected fires on every Up or Down press, even when the index did not
                // change at a bound.
                isHover = true;
                Fire_ChangeSelected(_playerPaused, PauseItemType.MenuItem, menuNavigationIndex);
            }
            else if (gutsPlayerManager.players[_playerPaused].Actions.Up.WasPressed)
            {


				// Up stops at initialMenuNavegationIndex, so items above the first active one can
				// never be selected.
				if (menuNavigationIndex > initialMenuNavegationIndex)
				{
					if (menuItems[menuNavigationIndex - 1].gameObject.activeSelf && menuNavigationIndex > initialMenuNavegationIndex)
					{
						menuNavigationIndex--;
					}
					else
					{
						menuNavigationIndex--;

						// Skips inactive items going up, stopping at the lower bound whether or
						// not that item is active.
						while (!menuItems[menuNavigationIndex].gameObject.activeSelf && menuNavigationIndex > initialMenuNavegationIndex)
						{
							menuNavigationIndex--;
						}
					}
				}

                isHover = true;
                Fire_ChangeSelected(_playerPaused, PauseItemType.MenuItem, menuNavigationIndex);
            }
            
            if(isHover)
            {
                Hover(_playerPaused);
            }
        }
        else if(pauseState == PauseState.Confirmation)
        {
            // In Confirmation, ActionA carries out the selected action and ActionB goes back to
            // the menu after a short delay.
            if (gutsPlayerManager.players[_playerPaused].Actions.ActionA.WasPressed)
            {
                WaitForConfirmation();
            }
            else if (gutsPlayerManager.players[_playerPaused].Actions.ActionB.WasPressed)
            {
                StartCoroutine(MenuMiddleBack());
            }
        }
    }

    /// <summary>
    /// Stores the previous _hoverIndex in _lastHoverIndex, maps the item type to a number (several
    /// types share 0), and fires OnHoverButton for the current index.
    /// </summary>
    private void Hover(int _player)
    {
        isHover = false;

        _lastHoverIndex = _hoverIndex;

        if (pauseState == PauseState.Menu)
        {
            switch ((MenuSelectables)menuItems[menuNavigationIndex].itemType)
            {
                case MenuSelectables.Pratice:
                    _hoverIndex = 5;
                    break;

                case MenuSelectables.Resume:
                    _hoverIndex = 0;
                    break;

                case MenuSelectables.Retry:
                    _hoverIndex = 0;
                    break;

                case MenuSelectables.MoveList:
                    _hoverIndex = 1;
                    break;

                case MenuSelectables.ButtonConfig:
                    _hoverIndex = 2;
                    break;
                    
                case MenuSelectables.GeneralSettings:
                    _hoverIndex = 3;
                    break;

                case MenuSelectables.CharacterChange:
                    _hoverIndex = 0; ;
                    break;

                case MenuSelectables.StageChange:
                    _hoverIndex = 0;
                    break;

                case MenuSelectables.Menu:
                    _hoverIndex = 0;
                    break;

                case MenuSelectables.ChangeModule:
                    _hoverIndex = 4;
                    break;

                case MenuSelectables.HowToPlay:
                    _hoverIndex = 0;
                    break;
            }

            ShowMiddleHover(_player);
        }
    }

    private void ShowMiddleHover(int _player)
    {
        Fire_HoverButton(_player, PauseItemType.MenuItem, menuNavigationIndex);
    }

    /// <summary>
    /// Called for player 0 and, in local versus, for player 1; only the player who paused is acted
    /// on.
    /// </summary>
    private void CheckConfirmation(int _player)
    {
        isHover = false;

        if (_player == playerPaused)
        {
            // Guards the list lookup below when there are no players, or when player 1 is checked
            // but only one player exists.
            if (gutsPlayerManager.players.Count == 0 || (gutsPlayerManager.players.Count == 1 && _player == 1))
            {
                return;
            }

            if (gutsPlayerManager.players[playerPaused].Actions.Start.WasPressed || gutsPlayerManager.players[playerPaused].CancelWasPressed())
            {
                // Start or Cancel in a submenu or confirmation fires a deselect for listeners;
                // only in the main menu does it unpause.
                if (pauseState != PauseState.Menu)
                {
                    Fire_DeselectButton(_player, PauseItemType.MenuItem, menuNavigationIndex);
                }
                else
                {
                    if (canUnpause)
                    {
                        // Disabling moves when quiting Pause
                        ufe.GetControlsScript(playerPaused + 1).movesDisabled = true;
                        ufe.PauseGame(!ufe.isPaused());
                        // Starts the pause cooldown so the same Start press, seen again in
                        // FixedUpdate, cannot pause again right away.
                        ReadyPauseDelay();
                    }
                    return;
                }
            }
            else if (gutsPlayerManager.players[_player].Actions.ActionA.WasPressed)
            {
                  SelectOption(_player);
            }
        }
    }
        
    /// <summary>
    /// Called by Invoke 0.5 seconds after each pause change; InControl updates in FixedUpdate only
    /// while unpaused, and moves are enabled again. Renaming this method breaks the string-based
    /// Invoke in OnPause.
    /// </summary>
    private void Resume()
    {
        inControlManager.useFixedUpdate = !isPaused;
        ufe.GetControlsScript(playerPaused + 1).movesDisabled = false;
    }

    /// <summary>
    /// Turns the highlighted item into the next pause state; SelectButton fires for every type,
    /// including Resume, so listeners can react.
    /// </summary>
    public void SelectOption(int _player)
    {
        if (pauseState == PauseState.Menu)
        {
            switch ((MenuSelectables)menuItems[menuNavigationIndex].itemType)
            {
                case MenuSelectables.Pratice:
                    pauseState = PauseState.Pratice;
                    break;

                case MenuSelectables.Resume:
                        if (canUnpause)
                        {
                            // Disabling moves when quiting Pause
                            ufe.GetControlsScript(playerPaused + 1).movesDisabled = true;
                            ufe.PauseGame(!ufe.isPaused());
                        }
                    break;

                // Retry, CharacterChange, StageChange and Menu all go to Confirmation;
                // WaitForConfirmation later acts on the item type.
                case MenuSelectables.Retry:
                    pauseState = PauseState.Confirmation;
                    break;

                case MenuSelectables.MoveList:
                    pauseState = PauseState.MoveList;
                    FireOnMoveSetEnter();
                    break;

                case MenuSelectables.ButtonConfig:
                    pauseState = PauseState.ButtonConfig;
                    break;

                case MenuSelectables.GeneralSettings:
                    pauseState = PauseState.GeneralSettings;
                    break;

                case MenuSelectables.CharacterChange:
                    pauseState = PauseState.Confirmation;
                    break;

                case MenuSelectables.StageChange:
                    pauseState = PauseState.Confirmation;
                    break;

                case MenuSelectables.Menu:
                    pauseState = PauseState.Confirmation;
                    break;

                case MenuSelectables.ChangeModule:
                    pauseState = PauseState.ChangeModule;
                    break;

                // HowToPlay swaps the pause panel for its own container; ComebackHowToPlay brings
                // the panel back.
                case MenuSelectables.HowToPlay:
                pauseState = PauseState.HowToPlay;
                    howToPlayContainer.gameObject.SetActive(true);
                    pausePanelGO.gameObject.SetActive(false);
                    break;
            }
            Fire_SelectButton(_player, PauseItemType.MenuItem, menuNavigationIndex);
        }
    }

    /// <summary>
    /// Does nothing outside the Confirmation state; a type with no case here is ignored.
    /// </summary>
    public void WaitForConfirmation()
    {
        if (pauseState == PauseState.Confirmation)
        {
            switch ((MenuSelectables)menuItems[menuNavigationIndex].itemType)
            {
                case MenuSelectables.Resume:
                    print("MenuSelectables.Resume");
                    ufe.PauseGame(!ufe.isPaused());
                    break;

                case MenuSelectables.Retry:
                    print("MenuSelectables.Retry");
                    GoToRetry();
                    break;

                case MenuSelectables.CharacterChange:
                    print("MenuSelectables.CharacterChange");
                    GoToCharSelect();
                    break;

                case MenuSelectables.StageChange:
                    print("MenuSelectables.StageChange");
                    GoToStageSelect();
                    break;

                case MenuSelectables.Menu:
                    print("MenuSelectables.Menu");
                    GoToMainMenu();
                    break;
            }
        }
    }

    private void GoToRetry()
    {
        // Audio is stopped before the scene reset so listeners can end sounds first.
        Fire_OnStopAudio();

        Singleton<FlowControl>.instance.ResetScene();
    }

    private void GoToCharSelect()
    {
        Singleton<FlowControl>.instance.GoToCharSelect();
    }

    private void GoToStageSelect()
    {
        Singleton<FlowControl>.instance.GoToStageSelect();
    }

    private void GoToMainMenu()
    {
        Singleton<FlowControl>.instance.GoToMainMenu();
    }

    /// <summary>
    /// Both valid indices give the same state; any other value would set playerPaused but leave
    /// pauseState unchanged.
    /// </summary>
    private void SetPauseStates(int _playerPaused)
    {
        playerPaused = _playerPaused;

        if(playerPaused == 0)
        {
            pauseState = PauseState.Menu;
        }
        else if(playerPaused == 1)
        {
            pauseState = PauseState.Menu;
        }

    }

    /// <summary>
    /// Sets the current index and the lower bound to the first active item; if none is active, both
    /// keep their previous values.
    /// </summary>
    private void ResetIndexes()
    {
		for (int i = 0; i < menuItems.Length; i++)
		{
			if (menuItems[i].gameObject.activeSelf)
			{
				menuNavigationIndex = i;
			    initialMenuNavegationIndex = menuNavigationIndex;
			    break;
		    }
		}



    }

    /// <summary>
    /// Deselects at once, then waits 0.1 seconds in real time, which still passes while the game is
    /// paused, before returning to Menu and refreshing the hover.
    /// </summary>
    public IEnumerator MenuMiddleBack()
    {
        Fire_DeselectButton(playerPaused, PauseItemType.MenuItem, menuNavigationIndex);
        yield return new WaitForSecondsRealtime(.1f);
        pauseState = PauseState.Menu;
        Hover(playerPaused);
        yield break;
    }

    /* PAUSE ACTIONS */

	public void OnPause(bool paused)
	{
		// Screen on and off events fire only if a pause panel is assigned; the rest of the method
		// runs either way.
		if (pausePanelGO != null)
		{
			if(paused)
            {
                Fire_OnTurnOnScreen();
			}
            else
            {
                Fire_OnTurnOffScreen();
            }
		}

        isPaused = paused;

		// Runs the same delayed Resume after both pausing and unpausing; InControl's update mode
		// then follows isPaused.
		Invoke("Resume", .5f);


		if (!paused)
        {            
            // The Wwise RTPC is set to 100 on resume and to 0 on pause.
            AkSoundEngine.SetRTPCValue("audio_pause_mute", 100f, null);

            Fire_ExitScreen(0, PauseItemType.MenuItem, menuNavigationIndex);

            Fire_OnResumeAudio();

            HideIndicatorOnResume();

            // Resets the selection after closing, so the next pause opens on the first active
            // item.
            ResetIndexes();
        }
		else
		{
            AkSoundEngine.SetRTPCValue("audio_pause_mute", 0f, null);     

            // Order matters: items are hidden first, then the grid is laid out, then ResetIndexes
            // picks the first item still active.
            SetActiveBtns(); 
            GridConfig();

            ResetIndexes();

            ShowMiddleHover(playerPaused);

            HideIndicatorOnPause();

            Fire_OnPauseAudio();

            // EnterScreen fires after a 0.2-second real-time delay instead of in the same frame as
            // the other pause events.
            StartCoroutine(DelayOpenScreen());
		}
	}

    private IEnumerator DelayOpenScreen()
    {
        yield return new WaitForSecondsRealtime(.2f);
		// UFE players are 1-based, hence playerPaused + 1 for the name and ID of the pausing
		// character.
		Fire_EnterScreen(playerPaused, PauseItemType.MenuItem, menuNavigationIndex, ufe.GetPlayer(playerPaused + 1).characterName, ufe.GetPlayer(playerPaused + 1).characterID);
    }

    /// <summary>
    /// Sets the row height of the menu grid by game mode and re-lays it; other modes keep the
    /// current height.
    /// </summary>
    private void GridConfig()
    {
        if(Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA)
        {
            grid.cellHeight = 80;
        }
        else if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Arcade)
        {
            grid.cellHeight = 95;
        }
        else if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial)
        {
            grid.cellHeight = 150;
        }
        else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) 
		{
			grid.cellHeight = 110;
		}

        grid.Reposition();
    }

    /// <summary>
    /// Only hides items by fixed position and never re-shows them. Arcade and story need at least 9
    /// entries in menuItems; versus and AI need at least 5.
    /// </summary>
    private void SetActiveBtns()
    {
        if(Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA)
        {
            menuItems[0].gameObject.SetActive(false);
            menuItems[4].gameObject.SetActive(false);
        }
        else if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Arcade)
        {
            menuItems[8].gameObject.SetActive(false);
            menuItems[2].gameObject.SetActive(false);
            menuItems[4].gameObject.SetActive(false);
        }
        else if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            menuItems[0].gameObject.SetActive(false);
			menuItems[2].gameObject.SetActive(false);
			menuItems[4].gameObject.SetActive(false);
			menuItems[8].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Called from outside this class to leave How to Play: the pause panel is re-shown,
    /// EnterScreen fires again and the state returns to Menu.
    /// </summary>
    public void ComebackHowToPlay()
    {
        pausePanelGO.gameObject.SetActive(true);
		Fire_EnterScreen(playerPaused, PauseItemType.MenuItem, menuNavigationIndex, ufe.GetPlayer(playerPaused + 1).characterName, ufe.GetPlayer(playerPaused + 1).characterID);

        pauseState = PauseState.Menu;
    }

    /// <summary>
    /// Hands off to the HazardsManager found in OnEnable.
    /// </summary>
    public void ToggleHazardUI()
    {
        hazardManager.ToggleHazardIndicator();
    }
    
    public void HideIndicatorOnPause()
    {
        hazardManager.ONPause();
    }
    
    public void HideIndicatorOnResume()
    {
        hazardManager.ONResume();
    }

	public void ReOpenTwitter()
	{
		twitterManager.ReOpenTwitter();
	}

	/// <summary>
	/// Maps each volume option to its Wwise RTPC name; any other option is ignored.
	/// </summary>
	public void SetAudioSettings(SettingsOption _options, float _value)
	{
		switch (_options){
            case SettingsOption.MasterVolume:
				AkSoundEngine.SetRTPCValue("audio_options_volume_master", _value, null);
				break;
			case SettingsOption.MusicVolume:
				AkSoundEngine.SetRTPCValue("audio_options_volume_music", _value, null);
				break;
			case SettingsOption.AmbientVolume:
				AkSoundEngine.SetRTPCValue("audio_options_volume_ambient", _value, null);
				break;
			case SettingsOption.AnnouncerVolume:
				AkSoundEngine.SetRTPCValue("audio_options_volume_announcer", _value, null);
				break;
			case SettingsOption.VoiceVolume:
				AkSoundEngine.SetRTPCValue("audio_options_volume_voice", _value, null);
				break;
			case SettingsOption.SFXVolume:
				AkSoundEngine.SetRTPCValue("audio_options_volume_soundfx", _value, null);
				break;
			default:
				break;
		}
    }
	
	/* EVENT MANAGING */
	void OnDestroy()
      {
          ufe.OnGamePaused -= OnPause;
	      ufe.OnRoundBegins -= Initialize;
      }

    /// <summary>
    /// Every Fire_ helper checks for subscribers first, so firing with none attached does nothing.
    /// </summary>
    public void Fire_OnTurnOnScreen()
    {
        if (TurnOnScreen != null)
        {
            TurnOnScreen();
        }
    } 

    public void Fire_OnTurnOffScreen()
    {
        if (TurnOffScreen != null)
        {
            TurnOffScreen();
        }
    }

    public void FireOnMoveSetEnter()
    {
        if (OnMoveSetEnter != null)
        {
            OnMoveSetEnter();
        }
    }

    public void Fire_OnPauseAudio()
    {
        if (OnPauseAudio != null)
        {
            OnPauseAudio();
        }
    }

    public void Fire_OnResumeAudio()
    {
        if (OnResumeAudio != null)
        {
            OnResumeAudio();
        }
    }

    public void Fire_OnStopAudio()
    {
      if (OnStopAudio != null)
       {
            OnStopAudio();
        }
    }
    
    public void Fire_ChangeSelected(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        if (OnChangeSelected != null)
        {
            OnChangeSelected(_player, _itemType, _menuNavigationIndex);
        }
    }

    public void Fire_SelectButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        if (OnSelectButton != null)
        {
            OnSelectButton(_player, _itemType, _menuNavigationIndex);
        }
    }

    public void Fire_DeselectButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        if (OnDeselectButton != null)
        {
            OnDeselectButton(_player, _itemType, _menuNavigationIndex);
        }
    }

    /// <summary>
    /// Suppressed until the round has begun, so pause screens do not open before the first
    /// OnRoundBegins.
    /// </summary>
    public void Fire_EnterScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
    {
        if (!initialized)
        {
            return;
        }

        if (OnEnterScreen != null)
        {
            OnEnterScreen(_player, _itemType, _menuNavigationIndex, _charID, _char);
        }
    }

    /// <summary>
    /// Suppressed before initialization, like Fire_EnterScreen.
    /// </summary>
    public void Fire_ExitScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        if (!initialized)
        {
            return;
        }

        if (OnExitScreen != null)
        {
            OnExitScreen(_player, _itemType, _menuNavigationIndex);
        }
    }

    public void Fire_HoverButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        if (OnHoverButton != null)
        {
            OnHoverButton(_player, _itemType, _menuNavigationIndex);
        }
    }

    public void Fire_TabChange(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        if (OnTabChange != null)
        {
            OnTabChange(_player, _itemType, _menuNavigationIndex);
        }
    }

	public void Fire_MenuSwap(int _player, PauseItemType _itemType, int _menuNavigationIndex)
	{
		if (OnMenuSwap != null)
		{
			OnMenuSwap(_player, _itemType, _menuNavigationIndex);
		}
	}

    /// <summary>
    /// Raised by OnlinePausing each time the online pause flag changes.
    /// </summary>
    public void Fire_OnlinePause(bool pause)
    {
        if (OnOnlinePause != null)
        {
            OnOnlinePause(pause);
        }
    }
}
