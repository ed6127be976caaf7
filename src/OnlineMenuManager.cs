/*
 * Runs the online submenu. Each FixedUpdate it polls every player in gutsPlayerManager and either
 * moves through onlineSelectables or, while a search is up, waits for Skip to cancel it. Picking
 * an entry starts a search through StartOnlineMatch and MatchmakingController, opens the profile,
 * or goes back to the main menu. Outside code calls FoundGame and GoToCharSelect. The
 * lookingmatch, minimizelook and foundgame flags choose which input path and which popup event
 * applies. UI reacts only through the events, raised by the Fire_ helpers.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnlineMenuManager : NavegationManager
{
    /// <summary>
    /// Menu entry kinds. The inspector-filled onlineSelectables array puts them in on-screen order,
    /// and navigationIndex indexes that array.
    /// </summary>
    public enum OnlineMenuSelectables
    {
        quickplay,
		ranked,
		friendMatch,
        profile,
        menu,
    }


    public delegate void OnlinePopupsEvents();

    public event OnlinePopupsEvents OnCancelLookingMatch;
    public delegate void OnlinePopupsEventsFriendly(bool isFriendly);

    public event OnlinePopupsEventsFriendly OnLookingMatch;
    public event OnlinePopupsEvents OnMinimizingLookMatch;
    public event OnlinePopupsEvents OnMinimizingCancelLookMatch;
    public event OnlinePopupsEvents OnFoundMatchPopup;
    public event OnlinePopupsEvents OnFoundMatchMinimize;
    public event OnlinePopupsEvents OnFoundCancel;
    public event OnlinePopupsEvents OnFoundCancelMinimize;

    private GeneralManager gm;
    private GutsPlayerManager gutsPlayerManager;
    /// <summary>
    /// Kept within 0 to onlineSelectables.Length - 1 by the bounds checks in Navigate.
    /// </summary>
    private int navigationIndex = 0;
    /// <summary>
    /// While true, confirm is ignored and cancel closes the profile instead of leaving the menu.
    /// </summary>
    private bool isProfiler = false;

	public GameObject onlineGO;


	private bool lookingmatch = false;
	private bool minimizelook = false;
	private bool foundgame = false;

    /// <summary>
    /// True for a full or a minimized search. StartOnlineMatch refuses to begin another search
    /// while it is true.
    /// </summary>
    public bool IsLookingForMatch
    {
        get { return (lookingmatch || minimizelook); }
    }

    public OnlineMenuSelectables[] onlineSelectables;
    private GameModeType onlineGameMode;
    string multiplayerFriendRoomID;

    private float timerToMinimize = 5f;
    /// <summary>
    /// Seconds left before a found match goes on to the online game. StartOnlineMatch resets it to
    /// 5.
    /// </summary>
    private float timerToDecline = 5f;

    public delegate void MainMenuInputEvents(int navigationIndex);

    public event MainMenuInputEvents OnChangeSelected;
    public event MainMenuInputEvents OnSelectButton;
    public event MainMenuInputEvents OnCloseProfiler;
    public event MainMenuInputEvents OnEnterScreen;
    public event MainMenuInputEvents OnExitScreen;

    public bool initialized = false;
    void Start()
    {
        gm = GameObject.FindObjectOfType<GeneralManager>();
        gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
    }

	void OnEnable(){
    }

    void EnterInvoke()
    {
        Fire_EnterScreen(0);
    }

    void OnDisable()
    {

        if (onlineGO != null)
            onlineGO.SetActive(false);

        Fire_ExitScreen(0);
    }	

    /// <summary>
    /// Lets Skip cancel a search or a found match after onlineGO is hidden, but only while
    /// lookingmatch is true.
    /// </summary>
    void Cancel()
    {
        if(gutsPlayerManager.players.Count >= 1 && lookingmatch)
        {
            for (int i = 0; i < gutsPlayerManager.players.Count; i++)
            {
                if(foundgame)
                {
                    if (gutsPlayerManager.players[i].Actions.Skip.WasPressed)
                    {
                        CancelGameFound();
                    }
                }
                else
                {
                    if (gutsPlayerManager.players[i].Actions.Skip.WasPressed)
                    {
                        CancelSearch();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime gives the fixed step. With a 0.02 step, the 5-second
    /// decline timer lasts 250 steps. Once it reaches zero, each later step calls
    /// GoToMultiplayerOnline while foundgame stays true. The countdown runs before the player-count
    /// check, so it runs even with no players.
    /// </summary>
    void FixedUpdate()
    {
        if (!onlineGO.activeSelf)
        {
            Cancel();
            return;
        }
        // The first active step fires the enter event. Menu clears initialized so the next visit
        // fires it again.
        if (!initialized)
        {
            initialized = true;
            Fire_EnterScreen(0);
        }

        // If the manager was not ready in Start, it is fetched here and the step skipped.
        if (gutsPlayerManager == null)
        {
            gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
            return;
        }
        if(foundgame)
        {
            if (timerToDecline > 0)
                timerToDecline -= Time.deltaTime;
            else
            {
                MatchmakingController.Instance.GoToMultiplayerOnline();
            }
        }   

        if(gutsPlayerManager.players.Count >= 1)
        {
			if(lookingmatch)
			{
                PopupNavigate();
			}
			else
			{
                Navigate();
			}
           
        }
    }

    void PopupNavigate()
    {
        for (int i = 0; i < gutsPlayerManager.players.Count; i++)
        {
            if(foundgame)
            {
                if (gutsPlayerManager.players[i].Actions.Skip.WasPressed)
                {
                    CancelGameFound();
                }
            }
            else
            {
                if (gutsPlayerManager.players[i].Actions.Skip.WasPressed)
                {
                    CancelSearch();
                }
            }
        }
    }

    /// <summary>
    /// Called when matchmaking finds a match. The full popup event fires only if the search popup
    /// is open, otherwise the minimized one.
    /// </summary>
    public void FoundGame()
    {
        gm.GoToOnlineSubMenu();

        foundgame = true;

        if (lookingmatch)
            Fire_OnFoundMatchPopup();
        else
            Fire_OnFoundMatchMinimize();
    }

	/// <summary>
	/// The flags come from the shared overloads, so one player's move blocks every player for delay
	/// seconds. RoundToInt makes an axis value of 0.7 count as pressed and 0.5 or lower not. Down
	/// wins over Up. At either end of the list, no move or cooldown happens, and confirm and cancel
	/// have no cooldown here.
	/// </summary>
	void Navigate()
	{
      

            for (int i = 0; i < gutsPlayerManager.players.Count; i++)
            {
                //Navegation
                int dir = Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Down.Value);
                if (dir == 1 && navDown)
                {
                    if (navigationIndex < onlineSelectables.Length - 1)
                    {
                        navigationIndex++;
                        Fire_ChangeSelected(navigationIndex);
                        ResetDownDelayed();
                    }
                }
                else if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Up.Value) == 1 && navUp)
                {
                    if (navigationIndex > 0)
                    {
                        navigationIndex--;
                        Fire_ChangeSelected(navigationIndex);
                        ResetUpDelayed();
                    }
                }

                //Acoes
                if (gutsPlayerManager.players[i].ConfirmWasPressed())
                {
                    if (!isProfiler)
                    {
                        SelectOption();
                        Fire_SelectButton(navigationIndex);
						
                    }
                }
                else if (gutsPlayerManager.players[i].CancelWasPressed())
                {
                    if (!isProfiler)
                    {
                        DeselectOption();
                    }
                    else
                    {
                        BackToOnlineSubMenu();
                    }
                }

        }
	}

    /// <summary>
    /// Leaves through the intro state and closes all menus. One second of scaled time later, Menu
    /// clears initialized and opens the main menu.
    /// </summary>
    void DeselectOption()
    {
        FlowControl.instance.specialMode = SpecialModes.None;
        FlowControl.instance.FireOnExitState(MenuStates.Intro);

        Fire_ExitScreen(navigationIndex);

        gm.CloseAll();

        Invoke("Menu", 1f);
    }
    void Menu()
    {
        initialized = false;
        gm.GoToMenu();
    }

	/// <summary>
	/// Clears all three search flags so IsLookingForMatch becomes false. It restores the game mode
	/// saved by StartOnlineMatch and opens character select 1.5 seconds later.
	/// </summary>
	public void GoToCharSelect()
	{
        Debug.Log("OnlineMenuManager.GoToCharSelect");
        Fire_ExitScreen(navigationIndex);

		lookingmatch = false;
		minimizelook = false;
		foundgame = false;
       

        FlowControl.instance.FireOnNewState(MenuStates.Versus);
        FlowControl.instance.specialMode = SpecialModes.None;
        FlowControl.instance.gameMode = onlineGameMode;

        gm.CloseAll();

        Invoke("MultiplayerCharSelect", 1.5f);
	}
    void MultiplayerCharSelect()
    {
         gm.GoToCharSelect();
    }

	void GoToProfile()
	{
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Profile);
        isProfiler = true;
	}


    void BackToOnlineSubMenu()
    {
        Fire_OnCloseProfiler(navigationIndex);
        Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Back);
        isProfiler = false;

    }

    /// <summary>
    /// Returns false without side effects while a search is running. Otherwise it saves the mode
    /// for GoToCharSelect, resets both timers and opens the search popup.
    /// </summary>
    bool StartOnlineMatch(GameModeType gameModeType,bool _isFriendly )
    {
        // Start Looking
        if (IsLookingForMatch)
            return false;
        
        onlineGameMode = gameModeType;
        Singleton<FlowControl>.instance.gameMode = gameModeType;

        timerToMinimize = 5f;
        timerToDecline = 5f;

        lookingmatch = true;

        Fire_OnLookingMatch(_isFriendly);
        
        return true;
    }


    /// <summary>
    /// Asks for a quick match only if the search actually started.
    /// </summary>
    void StartQuickPlay()
    {
        if (StartOnlineMatch(GameModeType.Multiplayer_OnlineNormal,false))
            StartMultiplayerOnlineCharSelect();
    }

	private void StartRankedMatch()
	{
		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_OnlineRanked;
		StartOnlineMatch(GameModeType.Multiplayer_OnlineRanked, false);
	}

    /// <summary>
    /// fromInvite skips creating a match, for joining one that already exists. StartOnlineMatch
    /// then writes OnlineNormal over the Friendly mode set on the next line.
    /// </summary>
    public void StartFriendMatch(bool fromInvite = false)
    {
		Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_OnlineFriendly;
		// The match is played as an online one: character and stage select, the fight and its end know only the
		// normal and ranked online modes.
		if (StartOnlineMatch(GameModeType.Multiplayer_OnlineNormal, true))
        {
            if (!fromInvite)
                MatchmakingController.Instance.CreateFriendlyMatch();
        }
    }

    void StartMultiplayerOnlineCharSelect()
    {
        MatchmakingController.Instance.QuickMatch();  
    }

	/// <summary>
	/// Does nothing once matchmaking is connected. Only lookingmatch is cleared, and the event
	/// fires before Disconnect.
	/// </summary>
	void CancelSearch()
	{
        if (MatchmakingController.Instance.isConnected)
            return;

        
		lookingmatch = false;

        Fire_OnCancelLookingMatch();

        MatchmakingController.Instance.Disconnect();
        }   

	void CancelSearchMinimized()
	{
        Fire_OnMinimizingCancelLookMatch();

        lookingmatch = false;
		minimizelook = false;
       
        MatchmakingController.Instance.Disconnect();
	}

	void CancelGameFound()
	{
        
		foundgame = false;
		minimizelook = false;
		lookingmatch = false;
        Fire_OnFoundCancel(); ;
        MatchmakingController.Instance.RejectMatch();
	}

	/// <summary>
	/// Unlike CancelGameFound, this leaves lookingmatch as it is.
	/// </summary>
	void CancelGameFoundedMinimized()
	{
		foundgame = false;
		minimizelook = false;
        Fire_OnFoundCancelMinimize();
        MatchmakingController.Instance.RejectMatch();
	}
	
	/// <summary>
	/// The same enum value may appear more than once in onlineSelectables. Each copy runs the same
	/// action.
	/// </summary>
	public void SelectOption()
	{
		switch (onlineSelectables[navigationIndex])
		{
		case OnlineMenuSelectables.quickplay:
			StartQuickPlay();
			break;
		case OnlineMenuSelectables.ranked:
			StartRankedMatch();
			break;
		case OnlineMenuSelectables.friendMatch:
			StartFriendMatch();
			break;
		case OnlineMenuSelectables.profile:
			GoToProfile();
			break;	
		case OnlineMenuSelectables.menu:
                DeselectOption();
			break;
		default:
			break;
		}
	}

    #region Events
    /// <summary>
    /// Each Fire_ helper raises its event only when it has subscribers, so nothing happens without
    /// listeners.
    /// </summary>
    public void Fire_ChangeSelected(int _index)
    {
        if (OnChangeSelected != null)
        {
            OnChangeSelected(_index);
        }
    }

    public void Fire_SelectButton(int _index)
    {
        if (OnSelectButton != null)
        {
            OnSelectButton(_index);
        }
    }

    public void Fire_EnterScreen(int _index)
    {
        if (OnEnterScreen != null)
        {
            OnEnterScreen(_index);
        }
    }

    public void Fire_ExitScreen(int _index)
    {
        if (OnExitScreen != null)
        {
            OnExitScreen(_index);
        }
    }

    public void Fire_OnCloseProfiler(int _index)
    {
        if (OnCloseProfiler != null)
        {
            OnCloseProfiler(_index);
        }
    }

    public void Fire_OnLookingMatch(bool _isFriendly)
	{
		if (OnLookingMatch != null)
		{
			OnLookingMatch(_isFriendly);
		}
	}

	public void Fire_OnCancelLookingMatch()
	{
		if (OnCancelLookingMatch != null)
		{
			OnCancelLookingMatch();
		}
	}

	public void Fire_OnMinimizingLookMatch()
	{
		if (OnMinimizingLookMatch != null)
		{
			OnMinimizingLookMatch();
		}
	}

	public void Fire_OnMinimizingCancelLookMatch()
	{
		if (OnMinimizingCancelLookMatch != null)
		{
			OnMinimizingCancelLookMatch();
		}
	}

	public void Fire_OnFoundMatchPopup()
	{
		if (OnFoundMatchPopup != null)
		{
			OnFoundMatchPopup();
		}
	}

	public void Fire_OnFoundMatchMinimize()
	{
		if (OnFoundMatchMinimize != null)
		{
			OnFoundMatchMinimize();
		}
	}

	public void Fire_OnFoundCancel()
	{
		if (OnFoundCancel != null)
		{
			OnFoundCancel();
		}
	}

	public void Fire_OnFoundCancelMinimize()
	{
		if (OnFoundCancelMinimize != null)
		{
			OnFoundCancelMinimize();
		}
	}

    #endregion
}
