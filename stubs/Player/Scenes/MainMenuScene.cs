// The MainMenu scene: GeneralManager and the sections it toggles (title screen, main menu, char/stage select, ...), the
// menu camera and audio, the shared menu chrome, the player's profile and matchmaking, the unplugged-pad prompt. One method
// per section.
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
		gm.charSelectMgr = CharSelect(sections, gm.mainMenuMgr.GetComponent<IntroVideo>());
		gm.stageSelectMgr = StageSelect(sections);
		gm.spinOffSelectMgr = SpinOff(sections);
		gm.howToPlayManager = HowToPlay(sections);
		gm.onlineMenuManager = Online(sections);
		gm.warmupManager = Warmup(sections);
		gm.settingsManager = SettingsMenu.Build(sections);

		MenuChrome(gm);
		Profile(null);
		Matchmaking();
		ControllerDisconnect(gm.mainMenuMgr);
		// Achievements and popularity level-ups are announced in the menu too.
		StageScene.Achievements(Obj("Achievements"));
	}

	// Pauses the menu and asks for the pad when player 1's (or in local versus player 2's) is unplugged, once the main menu
	// has opened.
	static void ControllerDisconnect(MainMenuManager menu)
	{
		GameObject go = Obj("ControllerDisconnect", null, false);
		ControllerDisconnectManager disconnect = go.AddComponent<ControllerDisconnectManager>();
		disconnect.mainMenuManager = menu;
		disconnect.disconnectAnimator = Anim("DisconnectPrompt", go.transform);
		disconnect.disconnectAnimator.gameObject.SetActive(false);
		disconnect.disconnectOnlineAnimator = Anim("DisconnectOnline", go.transform);
		disconnect.disconnectOnlineAnimator.gameObject.SetActive(false);
		go.SetActive(true);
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

	// The roster in the order CharMenuPreviewManager names the preview of each index.
	static readonly Characters[] roster =
	{
		Characters.Jack, Characters.Maromba, Characters.DBJudge, Characters.Miranda, Characters.Svet,
		Characters.Risa, Characters.Shao, Characters.Samuel, Characters.Ana,
	};

	// Character select: the roster grid (right/left one, up/down five), each side's stats, skin and the CPU difficulty;
	// the story-mode variant of the same; the menu data (CharInfoManager) and the 3D previews stay in the scene.
	static CharSelectManager CharSelect(Transform sections, VideoController video)
	{
		CharInfo();
		GameObject go = Obj("CharSelect", sections, false);
		// The screen first, so it hears the manager's first OnEnable.
		UI_CharSelectScreen screen = go.AddComponent<UI_CharSelectScreen>();
		CharSelectManager charSelect = go.AddComponent<CharSelectManager>();
		charSelect.charSelectMenuGO = Obj("CharSelectMenu", go.transform, false);
		charSelect.storyCharSelectMenuGO = Obj("StoryCharSelectMenu", go.transform, false);
		charSelect.charSelectSelectables = (Characters[])roster.Clone();
		charSelect.storyModeDifficultySelectables = new[] { AIDifficultyLevel.Easy, AIDifficultyLevel.Normal, AIDifficultyLevel.Hard };
		charSelect.P1UIState = UIState.CharacterSelect;
		charSelect.P2UIState = UIState.CharacterSelect;
		charSelect.readyTimerMax = 1f;
		charSelect.videocontroller = video;
		go.AddComponent<AudioUICharSelect>().charSelectManager = charSelect;

		Transform menu = charSelect.charSelectMenuGO.transform;
		screen.charSelectItems = CharItems(menu);
		screen.charSelectStats = new[] { CharStats("P1Stats", menu), CharStats("P2Stats", menu) };
		screen.charSelectinfoAnim = Anim("Info", menu);
		screen.p1lock = Obj("P1Lock", menu, false);
		screen.p2lock = Obj("P2Lock", menu, false);
		screen.p2pressstart = Obj("P2PressStart", menu);
		Label("Text", screen.p2pressstart.transform, "P2 PRESS START");
		screen.charSelectTimer = Obj("Timer", menu, false);
		screen.charTimerLabel = Label("Seconds", screen.charSelectTimer.transform);
		screen.subtitleContainer = Obj("Subtitles", menu);
		screen.difficultyContainer = Obj("Difficulty", menu, false);
		screen.difficultyLabel = Label("Level", screen.difficultyContainer.transform);
		screen.difficultyTable = screen.difficultyContainer.AddComponent<UITable>();
		screen.p1SkinContainer = Obj("P1Skin", menu, false);
		screen.p1SkinLabel = Label("Name", screen.p1SkinContainer.transform);
		screen.p1SkinColor = Swatch(screen.p1SkinContainer.transform);
		screen.p2SkinContainer = Obj("P2Skin", menu, false);
		screen.p2SkinLabel = Label("Name", screen.p2SkinContainer.transform);
		screen.p2SkinColor = Swatch(screen.p2SkinContainer.transform);

		Transform story = charSelect.storyCharSelectMenuGO.transform;
		screen.storyCharSelectItems = CharItems(story);
		screen.storyCharSelectStats = new[] { CharStats("P1Stats", story) };
		screen.storyCharSelectinfoAnim = Anim("Info", story);
		screen.p1lockStory = Obj("P1Lock", story, false);
		screen.subtitleContainerStoryMode = Obj("Subtitles", story);
		screen.difficultyContainerStoryMode = Obj("Difficulty", story, false);
		screen.difficultyLabelStoryMode = Label("Level", screen.difficultyContainerStoryMode.transform);
		screen.p1SkinContainerStoryMode = Obj("P1Skin", story, false);
		screen.p1SkinLabelStoryModel = Label("Name", screen.p1SkinContainerStoryMode.transform);
		screen.p1SkinColorStoryMode = Swatch(screen.p1SkinContainerStoryMode.transform);

		// The previews live outside the section, so they have started before it first opens. Each side's preview comes
		// from the pool of the nine (two of each: both sides may show the same fighter).
		GameObject previews = Obj("CharPreviews", null, false);
		CharMenuPreviewManager preview = previews.AddComponent<CharMenuPreviewManager>();
		preview.charSelectManager = charSelect;
		preview.usePoolMethod = true;
		preview.poolmanager = previews.AddComponent<ObjectPoolManager>();
		preview.poolmanager.destroyOnLoad = true;
		preview.poolmanager.objectList = System.Array.ConvertAll(roster, c => new PoolObject
		{
			prefab = Resources.Load<GameObject>("Characters/" + c + "/char_" + c + "_preview"),
			poolObjectName = "char_" + c + "_preview", poolStep = 1, poolStartSize = 2,
		});
		preview.charTransform = new[] { Obj("P1Spot", previews.transform).transform, Obj("P2Spot", previews.transform).transform };
		previews.SetActive(true);
		return charSelect;
	}

	// The menu data of each fighter and its alternate colours (Characters/<name>/<name>_AltColors).
	static void CharInfo()
	{
		CharInfoManager info = Add<CharInfoManager>("CharInfo");
		info.characterInfos = new GutsCharacterInfo[roster.Length];
		info.skinsInfos = new AltColorManager[roster.Length];
		for (int i = 0; i < roster.Length; i++)
		{
			info.characterInfos[i] = CharacterInfo(roster[i]);
			info.skinsInfos[i] = Resources.Load<AltColorManager>("Characters/" + roster[i] + "/" + roster[i] + "_AltColors");
		}
	}

	// The fighter's GutsCharacterInfo (Characters/<name>/<name>_Info), with its voice names (audioAssetInfo).
	public static GutsCharacterInfo CharacterInfo(Characters id)
	{
		return Resources.Load<GutsCharacterInfo>("Characters/" + id + "/" + id + "_Info");
	}

	// One slot per fighter: its animator, the P1/P2/CPU cursors and the name.
	static UI_CharSelectItem[] CharItems(Transform parent)
	{
		var items = new UI_CharSelectItem[roster.Length];
		for (int i = 0; i < roster.Length; i++)
		{
			GameObject slot = Obj(roster[i].ToString(), parent);
			slot.AddComponent<Animator>();
			items[i] = slot.AddComponent<UI_CharSelectItem>();
			items[i].playerIconObject = new GameObject[3];
			string[] cursors = { "P1", "P2", "CPU" };
			for (int c = 0; c < cursors.Length; c++)
			{
				items[i].playerIconObject[c] = Obj(cursors[c], slot.transform, false);
				Label("Text", items[i].playerIconObject[c].transform, cursors[c]);
			}
			items[i].playerIconAnimator = Anim("Cursor", slot.transform);
			Label("Name", slot.transform, roster[i].ToString());
		}
		return items;
	}

	// A side's stats: name, multiplier, U-bar gain and six U-bar slots; the story endings.
	static UI_CharSelectStats CharStats(string name, Transform parent)
	{
		UI_CharSelectStats stats = Add<UI_CharSelectStats>(name, parent);
		Transform t = stats.transform;
		stats.name = Label("Name", t);
		stats.gutsGainMultiplier = Label("Multiplier", t);
		stats.uBarGain = Label("UBarGain", t);
		stats.uBarSlots = new UISprite[6];
		for (int i = 0; i < stats.uBarSlots.Length; i++) stats.uBarSlots[i] = Add<UISprite>("UBarSlot" + i, t, false);
		stats.regularEnding = Obj("RegularEnding", t, false);
		stats.specialEnding = Obj("SpecialEnding", t, false);
		stats.specialEndingDesc1 = Label("SpecialEnding1", t);
		stats.specialEndingDesc2 = Label("SpecialEnding2", t);
		return stats;
	}

	static UI_ColorChangeSupport Swatch(Transform parent)
	{
		return Add<UISprite>("Colour", parent).gameObject.AddComponent<UI_ColorChangeSupport>();
	}

	static readonly Stages[] stages = { Stages.LastResort, Stages.Goryland, Stages.VIPGig, Stages.CrimsonStreet, Stages.TroningStage };

	// Stage select: the stages (down/right, up/left), the presets GUTS, MIXED, CLASSIC (bumpers) with the host
	// intervention (left trigger), or the custom hazard, host, time and weather (X swaps); the stage video.
	static StageSelectManager StageSelect(Transform sections)
	{
		GameObject go = Obj("StageSelect", sections, false);
		StageSelectManager stageSelect = go.AddComponent<StageSelectManager>();
		stageSelect.stageSelectMenuGO = Obj("StageSelectMenu", go.transform, false);
		stageSelect.stageSelectSelectables = (Stages[])stages.Clone();
		stageSelect.allowPresets = true;
		stageSelect.allowCustomization = true;
		// In the order of the preset texts and StagesPanel rows: _0 has the most hazards.
		stageSelect.presetLevel = new[] { PresetLevel.Hard, PresetLevel.Medium, PresetLevel.Easy };
		stageSelect.customLevel = new[] { CustomLevel.Hazard, CustomLevel.Host, CustomLevel.Time, CustomLevel.Weather };
		stageSelect.hazardLevel = new[] { HazardLevel.None, HazardLevel.Easy, HazardLevel.Medium, HazardLevel.Hard };
		stageSelect.hostInterventionLevel = new[] { HostInterventionLevel.None, HostInterventionLevel.Easy, HostInterventionLevel.Medium, HostInterventionLevel.Hard };
		stageSelect.stageVisualTime = (StageVisualTime[])System.Enum.GetValues(typeof(StageVisualTime));
		stageSelect.stageVisualWeather = (StageVisualWeather[])System.Enum.GetValues(typeof(StageVisualWeather));
		stageSelect.easyPresets = Presets(PresetLevel.Easy, StageVisualTime.Morning, StageVisualWeather.Clear);
		stageSelect.mediumPresets = Presets(PresetLevel.Medium, StageVisualTime.Sunset, StageVisualWeather.Cloud);
		stageSelect.hardPresets = Presets(PresetLevel.Hard, StageVisualTime.Night, StageVisualWeather.Storm);

		Transform menu = stageSelect.stageSelectMenuGO.transform;
		StagesVideo video = go.AddComponent<StagesVideo>();
		video.telaoAnim = Anim("Telao", menu);
		video.crimoviemanager = Add<CriManaMovieMaterial>("Movie", menu);
		go.AddComponent<AudioUIStageSelect>().stageSelectManager = stageSelect;

		UI_StageSelectScreen screen = go.AddComponent<UI_StageSelectScreen>();
		screen.stageSelectManager = stageSelect;
		screen.stageSelectItems = StageItems(menu, "Stages", System.Array.ConvertAll(stages, s => s.ToString()));
		screen.presetSelectItems = StageItems(menu, "Presets", new[] { "GUTS", "MIXED", "CLASSIC" });
		screen.presetsText = new[] { Obj("PresetText0", menu, false), Obj("PresetText1", menu, false), Obj("PresetText2", menu, false) };
		screen.customSelectObject = new UI_StageSelectScreen.CustomSelectObject[stageSelect.customLevel.Length];
		Transform custom = Obj("Custom", menu).transform;
		string[][] options =
		{
			System.Array.ConvertAll(stageSelect.hazardLevel, h => h.ToString()),
			System.Array.ConvertAll(stageSelect.hostInterventionLevel, h => h.ToString()),
		};
		for (int i = 0; i < screen.customSelectObject.Length; i++)
		{
			var category = new UI_StageSelectScreen.CustomSelectObject();
			category.customCategory = StageItem(custom, stageSelect.customLevel[i].ToString());
			// Only hazard and host show their options (UI_StageSelectScreen.OnChangeSelected).
			category.customOptionItems = i < options.Length ? StageItems(category.customCategory.transform, "Options", options[i]) : new UI_StageSelectItem[0];
			screen.customSelectObject[i] = category;
		}
		screen.infoPanelAnim = Anim("InfoPanel", menu);
		screen.interventionToggle = Label("Intervention", menu);
		screen.stageSelectTimer = Obj("Timer", menu, false);
		screen.stageTimerLabel = Label("Seconds", screen.stageSelectTimer.transform);
		screen.sortStageAGO = Obj("SortStage", menu, false);
		screen.sortStageAnim = screen.sortStageAGO.AddComponent<Animator>();
		screen.stagesSprites = new UISprite[2];
		screen.stagesPressets = new UILabel[2];
		screen.namesInStage = new UILabel[2];
		screen.stagesIntervention = new UILabel[2];
		for (int i = 0; i < 2; i++)
		{
			Transform side = Obj("Player" + (i + 1), screen.sortStageAGO.transform).transform;
			screen.stagesSprites[i] = Add<UISprite>("Stage", side);
			screen.stagesPressets[i] = Label("Preset", side);
			screen.namesInStage[i] = Label("Name", side);
			screen.stagesIntervention[i] = Label("Intervention", side);
		}
		return stageSelect;
	}

	static StageSelectManager.StagePresets[] Presets(PresetLevel level, StageVisualTime time, StageVisualWeather weather)
	{
		var presets = new StageSelectManager.StagePresets[stages.Length];
		for (int i = 0; i < stages.Length; i++)
			presets[i] = new StageSelectManager.StagePresets { stage = stages[i], difficulty = level, timeOfDay = time, weather = weather };
		return presets;
	}

	static UI_StageSelectItem[] StageItems(Transform parent, string group, string[] names)
	{
		Transform list = Obj(group, parent).transform;
		return System.Array.ConvertAll(names, name => StageItem(list, name));
	}

	static UI_StageSelectItem StageItem(Transform parent, string name)
	{
		GameObject item = Obj(name, parent);
		item.AddComponent<Animator>();
		Label("Name", item.transform, name);
		return item.AddComponent<UI_StageSelectItem>();
	}

	static readonly SpinOffManager.SpinOffSelectables[] spinOffs = { SpinOffManager.SpinOffSelectables.OneHit, SpinOffManager.SpinOffSelectables.Chaos };

	// The spin-off modes (up/down): each is bought once with in-game money (the gamemode price), then starts a versus.
	static SpinOffManager SpinOff(Transform sections)
	{
		GameObject go = Obj("SpinOff", sections, false);
		SpinOffManager spinOff = go.AddComponent<SpinOffManager>();
		spinOff.spinOffGO = Obj("SpinOffMenu", go.transform, false);
		spinOff.spinOffSelectables = (SpinOffManager.SpinOffSelectables[])spinOffs.Clone();
		go.AddComponent<AudioSpinOff>().spinoffmanager = spinOff;
		UI_SpinOffScreen screen = go.AddComponent<UI_SpinOffScreen>();

		spinOff.inappItems = new GutsInApp[spinOffs.Length];
		screen.spinOffItems = new UI_SpinOffItem[spinOffs.Length];
		string[] modes = { DataKeys.gmd_SpinOffOneHitDism, DataKeys.gmd_SpinOffFullChaos };
		for (int i = 0; i < spinOffs.Length; i++)
		{
			GameObject item = Obj(spinOffs[i].ToString(), spinOff.spinOffGO.transform);
			item.AddComponent<Animator>();
			screen.spinOffItems[i] = item.AddComponent<UI_SpinOffItem>();
			screen.spinOffItems[i].totalPriceLabel = Label("Price", item.transform);
			GutsInApp inApp = item.AddComponent<GutsInApp>();
			inApp.InAppItem = InAppPurchaseItems.gamemode;
			inApp.inappID = DataKeys.ulk_GameMode + modes[i];
			spinOff.inappItems[i] = inApp;
		}
		return spinOff;
	}

	// How to play, opened over the menu: A turns the page (playing the page's videos), Y leaves.
	static HowToPlayManager HowToPlay(Transform sections)
	{
		GameObject go = Obj("HowToPlay", sections, false);
		HowToPlayManager howToPlay = go.AddComponent<HowToPlayManager>();
		howToPlay.howToPlayAnimator = go.AddComponent<Animator>();
		howToPlay.howtoplaypopup = true;
		howToPlay.howtoplaymenu = true;
		howToPlay.numberOfPages = 4;
		howToPlay.pages = Objs("Page", go.transform, howToPlay.numberOfPages, false);
		howToPlay.subPageGroups = new[] { new HowToPlayManager.SubPageGroupObject { pageNumber = 1, numberOfSubPages = 2 } };
		CriManaMovieMaterial movie = Add<CriManaMovieMaterial>("Movie", go.transform);
		howToPlay.videoPages = new HowToPlayManager.PageVideoObject[3];
		for (int i = 0; i < howToPlay.videoPages.Length; i++)
			howToPlay.videoPages[i] = new HowToPlayManager.PageVideoObject
			{
				pageNumber = i,
				videoObject = new[] { new HowToPlayManager.VideoObject { videoName = "Videos/Menu/HowToPlay/Video_HowToPlay_" + (i + 1) + ".usm", movieController = movie } },
			};
		go.AddComponent<AudioUIHowToPlay>().howtoplaypopup = true;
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
	// popup, the connection-loss popups and both players' info (shown in character select) beside it; the sounds. Needs the
	// matchmaking.
	static OnlineMenuManager Online(Transform sections)
	{
		Matchmaking();
		GameObject go = Obj("Online", sections);
		OnlineMenuManager online = go.AddComponent<OnlineMenuManager>();
		online.onlineGO = Obj("OnlineMenu", go.transform, false);
		online.onlineSelectables = (OnlineMenuManager.OnlineMenuSelectables[])System.Enum.GetValues(typeof(OnlineMenuManager.OnlineMenuSelectables));
		go.AddComponent<AudioUIOnline>();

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

	// The warm-up menu (up/down): free training, the tutorial, the advanced tutorial.
	static WarmupManager Warmup(Transform sections)
	{
		GameObject go = Obj("Warmup", sections, false);
		WarmupManager warmup = go.AddComponent<WarmupManager>();
		warmup.warmupGO = Obj("WarmupMenu", go.transform, false);
		warmup.warmupoptions = new[] { WarmupManager.WarmupOptions.free, WarmupManager.WarmupOptions.tutorial, WarmupManager.WarmupOptions.advancedTutorial };
		go.AddComponent<AudioUIWarmup>();
		UI_WarmupScreen screen = go.AddComponent<UI_WarmupScreen>();
		screen.warmupItems = new UI_WarmupItem[warmup.warmupoptions.Length];
		for (int i = 0; i < warmup.warmupoptions.Length; i++)
		{
			GameObject item = Obj(warmup.warmupoptions[i].ToString(), warmup.warmupGO.transform);
			item.AddComponent<Animator>();
			screen.warmupItems[i] = item.AddComponent<UI_WarmupItem>();
			Label("Name", item.transform, warmup.warmupoptions[i].ToString());
		}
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

	// The player's profile: name, popularity level and title, fans and money (UI_Data), the demo ribbon.
	public static void Profile(Transform parent)
	{
		GameObject go = Obj("Profile", parent, false);
		UI_Data data = go.AddComponent<UI_Data>();
		data.nickname = Label("Nickname", go.transform);
		data.level = Label("Level", go.transform);
		data.title = Label("Title", go.transform);
		data.fans = Label("Fans", go.transform);
		data.money = Label("Money", go.transform);
		data.ribbon = Obj("DemoRibbon", go.transform);
		data.table = go.AddComponent<UITable>();
		go.SetActive(true);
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
