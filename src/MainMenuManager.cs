/*
 * Drives the main menu. While the menu object is enabled and at least one player exists,
 * FixedUpdate polls player one's directions and confirm/cancel, moving an index through
 * mainMenuSelectables and announcing each change through C# events. Confirming runs SelectOption,
 * which usually schedules a transition by name with Invoke. Those transitions fire a new menu
 * state on the FlowControl singleton, call gm.CloseAll and, after another delay, ask
 * GeneralManager to open the next screen. The selected flag stops navigation once a transition is
 * chosen, and Exit switches screenState to a popup mode where confirm quits and cancel returns.
 */
using UnityEngine;

public class MainMenuManager : NavegationManager
{
	#region UI Panels

	public delegate void ExitPopupHandler();

	/// <summary>
	/// The on-screen order comes from the mainMenuSelectables array, not from the order of these
	/// values. SetDescriptions and SelectOption switch on the value found at the current index.
	/// </summary>
	public enum MainMenuSelectables
	{
		Online,
		Versus,
		Story,
		GutsWarmUp,
		Vip,
		SoloShow,
		GutsChallenges,
		Options,
		SpinOff,
		HowToPlay,
		Exit,
		Tutorial,
		Wishlist
	}

	public GameObject startGameMenuGO;

	/// <summary>
	/// Picks Navigate's input mode. HomeMenu moves the cursor, and PopupPressed only listens for
	/// confirm or cancel on the exit popup.
	/// </summary>
	private UIState screenState;
	public delegate void MainMenuInputEvents(int navigationIndex);
	public event MainMenuInputEvents OnChangeSelected;
	public delegate void MainMenuInputSelectedEvents(int navigationIndex,MainMenuSelectables menuType);
	public event MainMenuInputSelectedEvents OnSelectButton;
	public event MainMenuInputEvents OnEnterScreen;
	public event MainMenuInputEvents OnExitScreen;

	public delegate void MainMenuUIEvent(string _id);
	public event MainMenuUIEvent OnDescriptionChange;

	public event ExitPopupHandler OnExitCall;
	public event ExitPopupHandler OnClosePopupCall;

	/// <summary>
	/// Each Fire_ method raises its event only when it has subscribers, because invoking a null
	/// event throws NullReferenceException.
	/// </summary>
	public void Fire_ChangeDescription(string _id)
	{
		if(OnDescriptionChange!=null)
		{
			OnDescriptionChange(_id);
		}
	}
	
	public void Fire_ChangeSelected(int _index)
	{
		if(OnChangeSelected!=null)
		{
			OnChangeSelected(_index);
		}
	}

	public void Fire_SelectButton(int _index,MainMenuSelectables menuType)
	{
		if(OnSelectButton!=null)
		{
			OnSelectButton(_index,menuType);
		}
	}
	public void Fire_EnterScreen(int _index)
	{
		if(OnEnterScreen!=null)
		{
			OnEnterScreen(_index);
		}
	}
	public void Fire_ExitScreen(int _index)
	{
		if(OnExitScreen!=null)
		{
			OnExitScreen(_index);
		}
	}

	public void Fire_OnExitCall()
	{
		if(OnExitCall!=null)
		{
			OnExitCall();
		}
	}

	public void Fire_OnClosePopupCall()
	{
		if(OnClosePopupCall!=null)
		{
			OnClosePopupCall();
		}
	}
	#endregion

	GeneralManager gm;
	GutsPlayerManager gutsPlayerManager;

	/// <summary>
	/// Index into mainMenuSelectables, kept between 0 and Length-1 by Navigate. OnEnable does not
	/// reset it, so it keeps its last value, while Fire_EnterScreen still reports 0.
	/// </summary>
	int navigationIndex;
	public MainMenuSelectables[] mainMenuSelectables;
	public string[] mainMenuDescriptions;

	/// <summary>
	/// Set by SelectOption; while true, FixedUpdate skips Navigate. Online, Exit and Wishlist clear
	/// it again at once, and OnEnable clears it.
	/// </summary>
	bool selected;
	
	void Start()
	{
		// gm is used by every delayed transition below. FindObjectOfType returns null when no
		// GeneralManager is in the scene, and those calls would then throw.
		gm = FindObjectOfType<GeneralManager>();
		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
		MatchmakingController.Instance.CheckExternalInvite();
	}
	
	void OnEnable()
	{
		startGameMenuGO.SetActive(true);
		// Each time the menu appears, the game mode falls back to single player against AI until
		// an option overrides it.
		Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_IA;
		selected=false;
		// Invoke looks the method up by its string name, so renaming EnterInvoke breaks this
		// silently. The delay runs on scaled time.
		Invoke("EnterInvoke",0.2f);
		
	}
	void EnterInvoke()
	{
		screenState = UIState.HomeMenu;
		Fire_EnterScreen(0);
		// Pushes the description for whatever entry the retained navigationIndex points at.
		SetDescriptions();
	}
	void OnDisable()
	{
	    // Unity's overloaded == also reports destroyed objects as null, which covers the panel
	    // being gone during scene teardown.
	    if(startGameMenuGO != null)
		{
		startGameMenuGO.SetActive(false);
		}
		screenState = UIState.HomeMenu;
		Fire_ExitScreen(0);
	}
	void FixedUpdate()
	{
		// The player manager may not exist yet when Start runs, so it is fetched again each fixed
		// step. On the step that fetches it, no input is read.
		if(this.gutsPlayerManager == null)
		{
			this.gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
			return;
		}
		if(gutsPlayerManager.players.Count >= 1)
		{
			if(!selected)
			{
				Navigate();
			}
		}
	}

	void CheckMenu(bool _isAdd)
	{		
		if(_isAdd)
		{
			while((mainMenuSelectables[navigationIndex]==MainMenuSelectables.GutsChallenges)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.Online)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.GutsWarmUp)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.Options)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.SpinOff)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.Vip))
			{
				if(navigationIndex < 7)
				{
					navigationIndex++;
				}
				else
				{
					if(navigationIndex > 6)
					{
						navigationIndex = 7;
					}
					break;
				}
			}
		}
		else
		{
			while((mainMenuSelectables[navigationIndex]==MainMenuSelectables.GutsChallenges)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.Online)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.GutsWarmUp)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.Options)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.SpinOff)
			      ||(mainMenuSelectables[navigationIndex]==MainMenuSelectables.Vip))
			{
				if((navigationIndex-1) > 0)
				{
					navigationIndex--;
				}
				else
				{
					if(navigationIndex < 0)
					{
						navigationIndex = 0;
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Controls the navigation wheel of the game.
	/// </summary>
	public void Navigate()
	{
		if(gutsPlayerManager.players.Count > 0)
		{
		    if(screenState == UIState.HomeMenu)
			{
               // RoundToInt turns an analog value into 1 only past the halfway point. The
               // inherited navDown flag must also be set, and ResetDownDelayed is called after
               // every move. These checks are separate ifs, so several directions can act in one
               // call.
               if(Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Down.Value) == 1 && this.navDown && navigationIndex < (mainMenuSelectables.Length-1))
						{																				
							navigationIndex ++;
							SetDescriptions();
				            Fire_ChangeSelected(navigationIndex);
							ResetDownDelayed();
							this.gutsPlayerManager.players[0].Actions.Down.ClearInputState();
						}
						
						//Up Navigate function
						if(Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Up.Value) == 1 && this.navUp && navigationIndex > 0)
						{
							navigationIndex --;
							SetDescriptions();
				            Fire_ChangeSelected(navigationIndex);
							ResetUpDelayed();
							this.gutsPlayerManager.players[0].Actions.Down.ClearInputState();
						}
						
						//Right Navigate function
						if(Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Right.Value) == 1 &&  this.navRight)
						{
							// Right jumps five entries and clamps. With 13 entries at index 10,
							// the index becomes 15 and is clamped to 12.
							navigationIndex += 5;
							if(navigationIndex > mainMenuSelectables.Length-1)
							{
								navigationIndex = mainMenuSelectables.Length-1;
							}
							
							SetDescriptions();
				            Fire_ChangeSelected(navigationIndex);
							ResetRightDelayed();
							this.gutsPlayerManager.players[0].Actions.Down.ClearInputState();
						}
						
						//Left Navigate function
						if(Mathf.RoundToInt(gutsPlayerManager.players[0].Actions.Left.Value) == 1 && this.navLeft)
						{
							// Left jumps five entries back and clamps at 0. For example, index 3
							// becomes -2 and then 0.
							navigationIndex -= 5;
							if(navigationIndex < 0)
							{
								navigationIndex = 0;
							}
							SetDescriptions();
				            Fire_ChangeSelected(navigationIndex);
							ResetLeftDelayed();
							this.gutsPlayerManager.players[0].Actions.Down.ClearInputState();
						}
						
						//Select option
						if(gutsPlayerManager.players[0].ConfirmWasPressed())
						{							
							// SelectOption runs before Fire_SelectButton, so listeners already see
							// its effects. Choosing Exit has set screenState to PopupPressed by
							// then.
							SelectOption();
							ResetActionADelayed();

							Fire_SelectButton(navigationIndex,mainMenuSelectables[navigationIndex]);
							this.gutsPlayerManager.players[0].Actions.ActionA.ClearInputState();
						}
			}
			else if(screenState == UIState.PopupPressed)
			{
				// In popup mode the cursor does not move. Only confirm (quit) and cancel (close
				// popup) are read.
				if(gutsPlayerManager.players[0].ConfirmWasPressed())
				{	
					ResetActionADelayed();
					QuitGame();
				}
				else if(gutsPlayerManager.players[0].CancelWasPressed())
				{
					ResetActionBDelayed();
					ClosePopupExit();
					
				}
			}
 	}
	}
	
	void SetDescriptions()
	{
		// Entries with no case below, such as GutsChallenges, pass string.Empty to the listeners.
		string _newDescript = string.Empty;
		
		// Each string is handed unchanged to OnDescriptionChange subscribers.
		switch(mainMenuSelectables[navigationIndex])
		{
		case MainMenuSelectables.Online:
			_newDescript = "subt_online";
			break;
		case MainMenuSelectables.Versus:
			_newDescript = "subt_local";
			break;
		case MainMenuSelectables.Story:
			_newDescript = "subt_story";
			break;
		case MainMenuSelectables.GutsWarmUp:
			_newDescript = "subt_warm";
			break;
		case MainMenuSelectables.Vip:
			_newDescript = "subt_vip";
			break;
		case MainMenuSelectables.SoloShow:
			_newDescript = "subt_solo";
			break;
		case MainMenuSelectables.Exit:
			_newDescript = "subt_exit";
			break;
		case MainMenuSelectables.Options:
			_newDescript = "subt_oprions";
			break;
		case MainMenuSelectables.SpinOff:
			_newDescript = "subt_spin";
			break;
		case MainMenuSelectables.HowToPlay:
			_newDescript = "subt_howtoplay";
			break;
			
		case MainMenuSelectables.Tutorial:
			_newDescript = "subt_tuto";
			break;
		case MainMenuSelectables.Wishlist:
			_newDescript = "subt_wishlist";
			break;
		default:
			break;						
		}
		
		Fire_ChangeDescription(_newDescript);
	}
	
	public void SelectOption()
	{
		// Set first so navigation stops; cases that keep the menu usable clear it again.
		selected=true;
		switch(mainMenuSelectables[navigationIndex])
		{
		case MainMenuSelectables.Online:
			selected=false;
			// Online clears selected even though a transition is scheduled, so the cursor can
			// still move during the 0.2 second wait.
			Invoke("StartOnlineSubMenu",0.2f);
			break;
		case MainMenuSelectables.Versus:
			Invoke("StartMultiplayerCharSelect", 0.2f);
			break;
		case MainMenuSelectables.Story:
			Invoke("StartStoryModeCharSelect", 0.2f);
			break;
		case MainMenuSelectables.GutsWarmUp:
			Invoke("GoToWarmupSubMenu",0.2f);
			break;
		case MainMenuSelectables.Vip:
			// Vip waits 1.35 seconds, longer than the other entries, and leaves the scene flow to
			// FlowControl.GoToExtras.
			Invoke("GoToExtras",1.35f);
			break;
		case MainMenuSelectables.SoloShow:
			Invoke("StartSingleplayerCharSelect", 0.2f);
			break;
		// GutsChallenges takes the same path as SoloShow.
		case MainMenuSelectables.GutsChallenges:
			Invoke("StartSingleplayerCharSelect", 0.2f);
			break;
		case MainMenuSelectables.Options:
			Invoke("GoToMenuSettings",0.2f);
			break;
		case MainMenuSelectables.SpinOff:
			Invoke("StartSpinOffsSelect",0.2f);
			break;
		case MainMenuSelectables.HowToPlay:
			// HowToPlay and Tutorial are called directly, without the 0.2 second Invoke.
			// StartHowToPlay adds its own one second delay.
			StartHowToPlay();
			break;			
		case MainMenuSelectables.Exit:
			selected = false;
			CallExitPopup();
			break;
		case MainMenuSelectables.Tutorial:
			GoToTutorial();
			break;
		case MainMenuSelectables.Wishlist:
			Singleton<FlowControl>.instance.OpenSteamWishlist();
			selected = false;
			break;
		default:
			break;
		}
		// Every choice except Online clears multiplayerTransition, including Exit and Wishlist,
		// which stay on the menu.
		if(mainMenuSelectables[navigationIndex] != MainMenuSelectables.Online)
		{
			Singleton<FlowControl>.instance.multiplayerTransition = false;
		}
	}
	
	void CallExitPopup()
	{
		screenState = UIState.PopupPressed;
		Fire_OnExitCall();
	}
	
	/// <summary>
	/// Outside the editor, this terminates the process at once, so Unity's normal quit callbacks do
	/// not run. In the editor nothing happens and screenState stays PopupPressed.
	/// </summary>
	void QuitGame()
	{
		if(!Application.isEditor)
		{		
			System.Diagnostics.Process.GetCurrentProcess().Kill();	
		}
	}

	void ClosePopupExit()
	{
		screenState = UIState.HomeMenu;
		Fire_OnClosePopupCall();
	}
	
	/// <summary>
	/// Each quick-start method fixes the mode and the character pair and calls StartGame directly,
	/// without any character select screen.
	/// </summary>
	public void QuickStartMultiplayer()
	{
		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_LocalVersus;
		
		
		Singleton<FlowControl>.instance.selectedCharP1 = Characters.Jack;
		Singleton<FlowControl>.instance.selectedCharP2 = Characters.Maromba;
		Singleton<FlowControl>.instance.StartGame();
	}
	
	public void QuickStartMultiplayerOnline()
	{
		
		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_OnlineNormal;
		
		
		Singleton<FlowControl>.instance.selectedCharP1 = Characters.Jack;
		Singleton<FlowControl>.instance.selectedCharP2 = Characters.Maromba;
		Singleton<FlowControl>.instance.StartGame();
	}
	
	public void QuickStartSingleplayer()
	{
		Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_IA;
		
		Singleton<FlowControl>.instance.selectedCharP1 = Characters.Jack;
		Singleton<FlowControl>.instance.selectedCharP2 = Characters.Maromba;
		Singleton<FlowControl>.instance.StartGame();
	}
	
	public void StartHowToPlay()
	{
		Invoke("OpenHowToPlay",1.0f);
	}
	/// <summary>
	/// Invoked by name from StartHowToPlay; it opens the screen first and then announces the
	/// HowToPlay state.
	/// </summary>
	public void OpenHowToPlay()
	{
		gm.GoToHowToPlay();
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.HowToPlay);
	}
	
	public void GoToTutorial()
	{
		// Both section fields are written before StartGameTutorial is called.
		Singleton<FlowControl>.instance.tutorialSection = 8;
		Singleton<FlowControl>.instance.subTutorialSection = 1;
		Singleton<FlowControl>.instance.StartGameTutorial();
	}
	
	/// <summary>
	/// Announces the state and calls CloseAll now; the warmup screen is opened one second later by
	/// Warmup.
	/// </summary>
	void GoToWarmupSubMenu()
	{
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Warmup);
		Invoke("Warmup",1.0f);
		gm.CloseAll();
	}
	
	void GoToExtras()
	{
		Singleton<FlowControl>.instance.GoToExtras();
	}
	
	void Warmup()
	{
		gm.GoToWarmupSubMenu();
	}
	
	/// <summary>
	/// Follows the same two-step pattern as GoToWarmupSubMenu, with MenuSettings opening the screen
	/// after one second.
	/// </summary>
	void GoToMenuSettings()
	{
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Options);
		Invoke("MenuSettings",1.0f);
		gm.CloseAll();
	}
	
	void MenuSettings()
	{
		gm.GoToMenuSettings();
	}
	
	/// <summary>
	/// Every character-select route waits 1.5 seconds and ends in gm.GoToCharSelect. The routes
	/// differ only in the gameMode and menu state set beforehand.
	/// </summary>
	public void GoToTraining()
	{
		Singleton<FlowControl>.instance.gameMode=GameModeType.SinglePlayer_Pratice;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
		Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
		gm.CloseAll();
		Invoke("SingleplayerCharSelect",1.5f);
	}
	
	/// <summary>
	/// Same steps as StartMultiplayerCharSelect, but it sets Multiplayer_OnlineNormal instead of
	/// local versus.
	/// </summary>
	public void StartMultiplayerOnlineFromMatchMaking()
	{
		Singleton<FlowControl>.instance.gameMode=GameModeType.Multiplayer_OnlineNormal;
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Versus);
		Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
		gm.CloseAll();
		Invoke("MultiplayerCharSelect",1.5f);
	}
	
	public void StartMultiplayerCharSelect()
	{
		Singleton<FlowControl>.instance.gameMode=GameModeType.Multiplayer_LocalVersus;
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Versus);
		Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
		gm.CloseAll();
		Invoke("MultiplayerCharSelect",1.5f);
	}
	
	/// <summary>
	/// MultiplayerCharSelect, SingleplayerCharSelect and StoryModeCharSelect all make the same
	/// call. Each exists so its Start method can Invoke it by its own name.
	/// </summary>
	void MultiplayerCharSelect()
	{
		gm.GoToCharSelect();
	}
	
	
	public void StartSingleplayerCharSelect()
	{
		Singleton<FlowControl>.instance.gameMode=GameModeType.SinglePlayer_IA;
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
		Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
		gm.CloseAll();
		Invoke("SingleplayerCharSelect",1.5f);
	}
	
	void SingleplayerCharSelect()
	{
		gm.GoToCharSelect();
	}
	
	public void StartStoryModeCharSelect()
	{
		Singleton<FlowControl>.instance.gameMode=GameModeType.SinglePlayer_StoryMode;
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.StoryMode);
		Singleton<FlowControl>.instance.specialMode = SpecialModes.None;
		gm.CloseAll();
		
		Invoke("StoryModeCharSelect",1.5f);
	}

	
	void StoryModeCharSelect()
	{
		gm.GoToCharSelect();
	}

	/// <summary>
	/// Unlike the character-select routes, this leaves gameMode and specialMode unchanged and waits
	/// only one second.
	/// </summary>
	public void StartSpinOffsSelect()
	{
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.SpinOff);
		gm.CloseAll();
		Invoke("SpinOffsSelect",1.0f);
	}
	
	void SpinOffsSelect()
	{
		gm.GoToSpinOffSelect();
	}
	
	/// <summary>
	/// Reached from SelectOption after 0.2 seconds. It also leaves gameMode unchanged before the
	/// online sub menu opens one second after CloseAll.
	/// </summary>
	public void StartOnlineSubMenu()
	{
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Online);
		gm.CloseAll();
		Invoke("OnlineSubMenu",1.0f);
	}
	
	void OnlineSubMenu()
	{
		gm.GoToOnlineSubMenu();
	}
}
