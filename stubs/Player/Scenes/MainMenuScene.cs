// The MainMenu scene: GeneralManager and the sections it toggles (title screen, main menu, char/stage select, ...), the
// menu camera and audio, the shared menu chrome and matchmaking. One method per section; later jobs fill in their own.
using UnityEngine;
using static SceneParts;

public static class MainMenuScene
{
	public static void Build()
	{
		GeneralManager gm = Add<GeneralManager>("GeneralManager");
		gm.camera = Camera();
		gm.audiomanager = Add<AudioMenuManager>("AudioMenu");

		// Sections: GeneralManager shows one at a time; the title screen opens 2 s after the scene starts.
		Transform sections = Obj("Sections").transform;
		gm.introMgr = Intro(sections);
		gm.mainMenuMgr = MainMenu(sections);
		gm.charSelectMgr = CharSelect(sections);
		gm.stageSelectMgr = StageSelect(sections);
		gm.spinOffSelectMgr = SpinOff(sections);
		gm.howToPlayManager = HowToPlay(sections);
		gm.onlineMenuManager = Online(sections);
		gm.warmupManager = Warmup(sections);
		gm.settingsManager = SettingsMenu.Build(sections);

		MenuChrome(gm);
		Matchmaking();
	}

	// The menu camera: its Animator follows FlowControl's menu states; the host's lip sync.
	static UI_CameraManager Camera()
	{
		GameObject go = Obj("MenuCamera");
		go.AddComponent<Animator>();
		UI_CameraManager camera = go.AddComponent<UI_CameraManager>();
		camera.lipManager = Add<RogoDigital.Lipsync.LipSync>("Judge", go.transform);
		camera.lipDatas.Add(ScriptableObject.CreateInstance<RogoDigital.Lipsync.LipSyncData>());
		return camera;
	}

	// The title screen: waits for a key from player 1, then opens the main menu.
	static IntroManager Intro(Transform sections)
	{
		GameObject go = Obj("Intro", sections, false);
		IntroManager intro = go.AddComponent<IntroManager>();
		go.AddComponent<AudioUIIntro>();
		return intro;
	}

	static readonly MainMenuManager.MainMenuSelectables[] menuEntries =
	{
		MainMenuManager.MainMenuSelectables.Story, MainMenuManager.MainMenuSelectables.SoloShow,
		MainMenuManager.MainMenuSelectables.Versus, MainMenuManager.MainMenuSelectables.Online,
		MainMenuManager.MainMenuSelectables.GutsWarmUp, MainMenuManager.MainMenuSelectables.Tutorial,
		MainMenuManager.MainMenuSelectables.HowToPlay, MainMenuManager.MainMenuSelectables.Vip,
		MainMenuManager.MainMenuSelectables.SpinOff, MainMenuManager.MainMenuSelectables.Options,
		MainMenuManager.MainMenuSelectables.Exit,
	};

	// The main menu: a grid of entries (down moves one, right five), the intro video behind it, the exit popup.
	static MainMenuManager MainMenu(Transform sections)
	{
		GameObject go = Obj("MainMenu", sections, false);
		MainMenuManager menu = go.AddComponent<MainMenuManager>();
		menu.mainMenuSelectables = (MainMenuManager.MainMenuSelectables[])menuEntries.Clone();
		menu.startGameMenuGO = Obj("StartGameMenu", go.transform, false);

		IntroVideo video = go.AddComponent<IntroVideo>();
		video.telaoAnim = Anim("Telao", go.transform);
		video.crimoviemanager = Add<CriManaMovieMaterial>("Movie", go.transform);
		go.AddComponent<AudioUIMainMenu>().mainMenuManager = menu;

		UI_MainMenuScreen screen = Add<UI_MainMenuScreen>("Screen", go.transform);
		screen.popupExitAnimator = Anim("PopupExit", screen.transform);
		screen.mainMenuItems = new UI_MainMenuItem[menuEntries.Length];
		for (int i = 0; i < menuEntries.Length; i++)
		{
			GameObject item = Obj("Item_" + menuEntries[i], screen.transform);
			item.AddComponent<Animator>();
			screen.mainMenuItems[i] = item.AddComponent<UI_MainMenuItem>();
			Label("Name", item.transform);
		}
		return menu;
	}

	static CharSelectManager CharSelect(Transform sections)
	{
		GameObject go = Obj("CharSelect", sections, false);
		CharSelectManager charSelect = go.AddComponent<CharSelectManager>();
		charSelect.charSelectMenuGO = Obj("CharSelectMenu", go.transform, false);
		charSelect.storyCharSelectMenuGO = Obj("StoryCharSelectMenu", go.transform, false);
		return charSelect;
	}

	static StageSelectManager StageSelect(Transform sections)
	{
		GameObject go = Obj("StageSelect", sections, false);
		StageSelectManager stageSelect = go.AddComponent<StageSelectManager>();
		stageSelect.stageSelectMenuGO = Obj("StageSelectMenu", go.transform, false);
		return stageSelect;
	}

	static SpinOffManager SpinOff(Transform sections)
	{
		GameObject go = Obj("SpinOff", sections, false);
		SpinOffManager spinOff = go.AddComponent<SpinOffManager>();
		spinOff.spinOffGO = Obj("SpinOffMenu", go.transform, false);
		return spinOff;
	}

	static HowToPlayManager HowToPlay(Transform sections)
	{
		GameObject go = Obj("HowToPlay", sections, false);
		HowToPlayManager howToPlay = go.AddComponent<HowToPlayManager>();
		howToPlay.howToPlayAnimator = go.AddComponent<Animator>();
		return howToPlay;
	}

	// A label that shows the UI sheet's row in the saved language.
	static void Text(string name, Transform parent, string row)
	{
		GameObject go = Obj(name, parent, false);
		go.AddComponent<UILabel>();
		go.AddComponent<ChangeLabelLanguage>().SheetID = row;
		go.SetActive(true);
	}

	// The online menu (up/down): quick play, ranked, a friend's match, the profile, back to the main menu. The manager stays
	// active (it watches for a cancelled search); GeneralManager toggles its onlineGO. The screen keeps the looking-for-a-match
	// popup, the connection-loss popups and both players' info (shown in character select) beside it. Needs the matchmaking.
	static OnlineMenuManager Online(Transform sections)
	{
		Matchmaking();
		GameObject go = Obj("Online", sections);
		OnlineMenuManager online = go.AddComponent<OnlineMenuManager>();
		online.onlineGO = Obj("OnlineMenu", go.transform, false);
		online.onlineSelectables = (OnlineMenuManager.OnlineMenuSelectables[])System.Enum.GetValues(typeof(OnlineMenuManager.OnlineMenuSelectables));

		UI_OnlineMenuScreen screen = Add<UI_OnlineMenuScreen>("Screen", go.transform);
		screen.onlineMenuItems = new UI_OnlineMenuItem[online.onlineSelectables.Length];
		for (int i = 0; i < online.onlineSelectables.Length; i++)
		{
			GameObject item = Obj(online.onlineSelectables[i].ToString(), online.onlineGO.transform);
			item.AddComponent<Animator>();
			screen.onlineMenuItems[i] = item.AddComponent<UI_OnlineMenuItem>();
			Text("Name", item.transform, "menuonline" + (i + 3));
		}
		screen.popupLookingfor = Anim("LookingForMatch", screen.transform);
		screen.popupLookingForLabel = Label("Text", screen.popupLookingfor.transform);
		screen.profilerGO = Obj("Profile", online.onlineGO.transform, false);
		screen.profilerGO.AddComponent<Animator>();
		screen.chatacterMainLabel = Label("MainCharacter", screen.profilerGO.transform);
		screen.charactersImages = Objs("Character", screen.profilerGO.transform, 9, false);

		GameObject popups = Obj("OnlinePopups", go.transform);
		popups.AddComponent<Animator>();
		OnlinePopupsManager popupsManager = popups.AddComponent<OnlinePopupsManager>();
		popupsManager.labelTitle = Label("Title", popups.transform);
		popupsManager.labelSubTitle = Label("SubTitle", popups.transform);

		OnlinePlayerInfoManager info = Add<OnlinePlayerInfoManager>("PlayerInfo", go.transform);
		info.usernames = new[] { Label("P1Name", info.transform), Label("P2Name", info.transform) };
		info.winRatio = new[] { Label("P1WinRatio", info.transform), Label("P2WinRatio", info.transform) };
		info.quitRatio = new[] { Label("P1QuitRatio", info.transform), Label("P2QuitRatio", info.transform) };
		info.levelDescription = new[] { Label("P1Level", info.transform), Label("P2Level", info.transform) };
		return online;
	}

	static WarmupManager Warmup(Transform sections)
	{
		GameObject go = Obj("Warmup", sections, false);
		WarmupManager warmup = go.AddComponent<WarmupManager>();
		warmup.warmupGO = Obj("WarmupMenu", go.transform, false);
		return warmup;
	}

	// The chrome over every section: footer description, header titles, back button, clock, the fake loading.
	static void MenuChrome(GeneralManager gm)
	{
		GameObject go = Obj("MenuChrome");
		UI_MenuManager chrome = go.AddComponent<UI_MenuManager>();
		chrome.mainmenumanager = gm.mainMenuMgr;
		chrome.spinoff = gm.spinOffSelectMgr;
		chrome.charselectmanager = gm.charSelectMgr;
		chrome.stageselectmanager = gm.stageSelectMgr;
		chrome.descriptionContainer = Obj("Description", go.transform, false);
		chrome.descriptionLabel = Label("Text", chrome.descriptionContainer.transform);
		chrome.stageSelectTitle = Label("StageSelectTitle", go.transform);
		chrome.charSelectTitle = Label("CharSelectTitle", go.transform);
		chrome.backbtn = Obj("BackButton", go.transform, false);
		chrome.versusButtons = Obj("VersusButtons", go.transform, false);
		chrome.singleButtons = new[] { Obj("SingleButtons", go.transform) };
		chrome.clockLabel = Label("Clock", go.transform);
		chrome.intronAnim = Anim("IntroAnim", go.transform);
		chrome.fakeLoadingObj = Obj("FakeLoading", go.transform);
		chrome.fakeLoadingAnim = chrome.fakeLoadingObj.AddComponent<Animator>();
		chrome.headerAnim = Anim("Header", go.transform);
		chrome.introObjs = new[] { chrome.intronAnim.gameObject };
	}

	// Online matchmaking: the controller drives the game's network manager on the same object.
	// With the PlayFab player and the match's messages; kept across scenes (the online fight talks through it), made once.
	static void Matchmaking()
	{
		if (Object.FindObjectOfType<MatchmakingController>() != null) return;
		GameObject go = Obj("Matchmaking");
		Object.DontDestroyOnLoad(go);
		go.AddComponent<UnityEngine.Networking.GutsNetworkManager>();
		go.AddComponent<PlayFabCommunicationController>();
		go.AddComponent<MatchmakingController>();
		go.AddComponent<NetworkingClientMessageController>();
	}
}
