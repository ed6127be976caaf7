using UnityEngine;

/// <summary>
/// Class responsible to control the main menu flow
/// through all the Scenes.
/// </summary>
public class GeneralManager : MonoBehaviour
{
	public IntroManager introMgr;

	public MainMenuManager mainMenuMgr;

	public CharSelectManager charSelectMgr;

	public StageSelectManager stageSelectMgr;

	public SpinOffManager spinOffSelectMgr;

	public HowToPlayManager howToPlayManager;

	public OnlineMenuManager onlineMenuManager;

	public WarmupManager warmupManager;

	public MenuSettingsManager settingsManager;

	public UI_CameraManager camera;

	public AudioMenuManager audiomanager;

	private GutsPlayerManager gutsPlayerManager;

	public bool initialized = false;
	private bool introToMenu = true;

	void Awake()
	{
		//if the first time played data on save file is set as false (to be created), set it to true.
		if (!Singleton<FlowControl>.instance.GetUnlockableData("ulk_FirstTimePlayed"))
		{
			Singleton<FlowControl>.instance.SetUnlockableData("ulk_FirstTimePlayed", true);
		}
	}
	public void CloseWhislist()
	{
		AudioWhishlist audiowhishlist = GameObject.FindObjectOfType<AudioWhishlist>();
		audiowhishlist.StopWishlistAudio();
	}
	public void StartJudgeVoiceMenu()
	{
		camera.PlayJudgeSpeakAnim(0);
	}
	/// <summary>
	/// Caches the player manager reference once it is available.
	/// </summary>
	void FixedUpdate()
	{
		// The FlowControl player manager may be unset when this scene starts, so it is fetched
		// each tick until it is available.
		if (gutsPlayerManager == null)
		{
			gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
			return;
		}
	}
	void OnDisable()
	{
		Singleton<FlowControl>.instance.UnsignAnalyticsEvents();
	}
	void StartAnalytics()
	{
		Singleton<FlowControl>.instance.SignAnalyticsEvents();
	}

	/// <summary>
    /// Receive commands for promoted events on previous scenes
	/// and do initial navigation state.
	/// </summary>
	void OnEnable()
	{
		// The flag is cleared before the match acceptance is sent, so re-enabling this object does
		// not send it twice.
		if (Singleton<FlowControl>.instance.multiplayerTransition)
		{
			Debug.Log("GeneralManager multiplayerTransition");
			Singleton<FlowControl>.instance.multiplayerTransition = false;
			NetworkingClientMessageController.Instance.SendMatchAccepted();
		}

		// mainNavigationState holds the screen the player left; each branch reopens that screen.
		if (Singleton<FlowControl>.instance.mainNavigationState == MainNavigation.None ||
			Singleton<FlowControl>.instance.mainNavigationState == MainNavigation.Intro)
			{
				audiomanager.StartMusicDelayed();
			GoToIntro();
		}
		else if (Singleton<FlowControl>.instance.mainNavigationState == MainNavigation.Home)
		{
            // Returns are delayed 0.1 seconds, likely so every section's OnEnable has run before
            // the state events fire.
            Invoke("ReturnIntro", 0.1f);
			audiomanager.StartMusicDelayed();
		}
		else if (Singleton<FlowControl>.instance.mainNavigationState == MainNavigation.CharacterSelect)
		{
			audiomanager.StartMusicDelayed();
			if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
			{
				Invoke("ReturnSingle", 0.1f);
			} else
			{
				Invoke("ReturnMulti", 0.1f);
			}
		}
		else if (Singleton<FlowControl>.instance.mainNavigationState == MainNavigation.StageSelect)
		{
			audiomanager.StartMusicDelayed();
			Invoke("ReturnStage", 0.1f);
		}
		else if (Singleton<FlowControl>.instance.mainNavigationState == MainNavigation.StoryMode)
		{
			audiomanager.StartMusicDelayed();
			Invoke("ReturnIntro", 0.1f);
		}
		else if (Singleton<FlowControl>.instance.mainNavigationState == MainNavigation.Lobby)
		{
			audiomanager.StartMusicDelayed();
			Invoke("ReturnLobby", 0.1f);
		}
	}

	/// <summary>
	/// Return from CharSelectScene.
	/// </summary>
	void ReturnSingle()
	{
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.ReturnSingle);
		GoToCharSelect();
		initialized = true;
	}
	void ReturnMulti()
	{
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.ReturnVersus);
		GoToCharSelect();
		MatchmakingController.Instance.Fire_OnReceivedOpponentInfo();
		initialized = true;
	}

	/// <summary>
	/// Return from StageSelectScene.
	/// </summary>
	void ReturnStage()
	{
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.ReturnStage);
		GoToStageSelect();
		initialized = true;
	}

	/// <summary>
	/// Return for generic intro screen.
	/// </summary>
	void ReturnIntro()
	{
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.ReturnMenu);
		GoToMenu();
		initialized = true;
	}
	void ReturnLobby()
	{
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Online);
		GoToOnlineSubMenu();
		initialized = true;
	}
	public void GoToHowToPlay()
	{
		ActivateSection(false, false, false, false, false, true, false, false, false);
	}
	public void GoToIntro()
	{
		// The intro section is shown two seconds after the music starts.
		Invoke("ActiveIntro", 2);
	}

	void ActiveIntro()
	{
		ActivateSection(true, false, false, false, false, false, false, false, false);
	}

	/// <summary>
	/// Changes current section to Char Select.
	/// </summary>
	public void GoToCharSelect()
	{
		ActivateSection(false, false, true, false, false, false, false, false, false);
	}

	void ActiveCharSelect()
	{
		ActivateSection(false, false, true, false, false, false, false, false, false);
	}

	public void GoToMenu()
	{
		initialized = true;

		camera.ResetTrigger();
		
		ActivateSection(false, true, false, false, false, false, false, false, false);
	}

	void ActiveMenu()
	{
		ActivateSection(false, true, false, false, false, false, false, false, false);
	}

	/// <summary>
	/// Changes current section to Stage Select.
	/// </summary>
	public void GoToStageSelect()
	{
		ActivateSection(false, false, false, true, false, false, false, false, false);
	}

	void ActiveStageSelect()
	{
		ActivateSection(false, false, false, true, false, false, false, false, false);
	}

	/// <summary>
	/// Changes current section to SpinOff Select.
	/// </summary>
	public void GoToSpinOffSelect()
	{
		ActivateSection(false, false, false, false, true, false, false, false, false);
	}

	void ActiveSpinOff()
	{
		ActivateSection(false, false, false, false, true, false, false, false, false);
	}

	public void CloseAll()
	{
		ActivateSection(false, false, false, false, false, false, false, false, false);
	}

	public void GoToOnlineSubMenu()
	{
		ActivateSection(false, false, false, false, false, false, true, false, false);
	}

	public void GoToWarmupSubMenu()
	{
		ActivateSection(false, false, false, false, false, false, false, true, false);
	}

	public void GoToMenuSettings()
	{
		ActivateSection(false, false, false, false, false, false, false, false, true);
	}

	/// <summary>
	/// Activates and deactivates all sections.
	/// </summary>
	/// <param name="intro">If set to <c>true</c> intro.</param>
	/// <param name="main">If set to <c>true</c> main.</param>
	/// <param name="character">If set to <c>true</c> character.</param>
	/// <param name="stage">If set to <c>true</c> stage.</param>
	/// <param name="spinoff">If set to <c>true</c> spinoff.</param>
	private void ActivateSection(bool intro, bool main, bool character, bool stage,
		bool spinoff, bool howtoplay, bool online, bool warmup, bool settings)
	{
		// Every section is set on each call, so exactly the flagged ones stay active; all false,
		// as in CloseAll, hides every section.
		introMgr.gameObject.SetActive(intro);
		mainMenuMgr.gameObject.SetActive(main);
		charSelectMgr.gameObject.SetActive(character);
		stageSelectMgr.gameObject.SetActive(stage);
		spinOffSelectMgr.gameObject.SetActive(spinoff);
		howToPlayManager.gameObject.SetActive(howtoplay);
		onlineMenuManager.onlineGO.gameObject.SetActive(online);
		warmupManager.gameObject.SetActive(warmup);
		settingsManager.gameObject.SetActive(settings);
		// Analytics are signed each time one of these three sections opens; OnDisable unsigns
		// them.
		if (main || character || stage)
		{
			StartAnalytics();
		}
	}
}
