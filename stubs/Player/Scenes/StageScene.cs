// A fight stage's scene (LastResort, Goryland, CrimsonStreet, TroningStage: the scene table calls Build with the stage's
// name; VIPGig's scene calls it under its show): the fight engine (UFE with its GlobalInfo and the stage), the stage's pool
// and hazard groups, the decals, the intro flow and its screens, the camera, the HUD, the pause menu with the practice
// options, the end-of-match screens with the awards popup and the timeline, the story's special endings, the cinematics,
// training and debug tools (they switch on in the practice mode), the online popups, the pad-unplugged prompt and the
// stage's audio, with the references the inspector would have set. No layout, no art.
using UnityEngine;

public static class StageScene
{
	// The stage named as its scene; its intro camera path is "<scene>_Intro". The stages' pools hold the same placeholder
	// effect, so they share LastResort's. A stage prefab (VIPGig's show) brings its own ground and hazards. The training
	// stage is a training room (mode).
	public static BattleNGUI Build(string sceneName, string poolName = "Pool_LastResort", float boundary = 14, string stagePrefab = null, GameMode mode = GameMode.None)
	{
		Engine(sceneName, boundary, mode);

		new GameObject("StageManager").AddComponent<StageManager>().poolPrefabName = poolName;
		Transform prefabAudio = null;
		if (stagePrefab != null)
		{
			GameObject stage = Object.Instantiate(Resources.Load<GameObject>(stagePrefab));
			stage.name = sceneName;
			prefabAudio = stage.transform.Find("Audio");
		}
		else
		{
			Ground();
			HazardsManager hazards = new GameObject("HazardsManager").AddComponent<HazardsManager>();
			hazards.easyHazards = Hidden(hazards.transform, "EasyHazards");
			hazards.mediumHazards = Hidden(hazards.transform, "MediumHazards");
			hazards.hardHazards = Hidden(hazards.transform, "HardHazards");
		}
		// Blood on the stage: the hit decals (one decal unit), the environment hits' static decals, the floor meshes decals
		// are cut on (none: missing art).
		GameObject decals = new GameObject("Decals");
		decals.AddComponent<DecalSystemManager>().decalPrefab = Resources.Load<DecalSystemUnit>("Decals/DecalUnit");
		decals.AddComponent<DecalStaticManager>();
		decals.AddComponent<DecalMeshBuffer>();

		new GameObject("CameraPathManager").AddComponent<CameraPathManager>().cameraPaths = new GameObject[0];
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<EZCameraShake.CameraShaker>();
		CameraControl cameraControl = camera.AddComponent<CameraControl>();
		cameraControl.lensAberrations = camera.AddComponent<UnityStandardAssets.CinematicEffects.LensAberrations>();
		cameraControl.tonemapping = camera.AddComponent<UnityStandardAssets.CinematicEffects.TonemappingColorGrading>();
		// The older gameplay camera; it waits for StartGameplay.
		CameraScriptNew cameraScript = camera.AddComponent<CameraScriptNew>();
		cameraScript.lensAberrations = cameraControl.lensAberrations;
		cameraScript.tonemapping = cameraControl.tonemapping;
		cameraScript.currentFOV = 40;

		StartGameManager startGame = new GameObject("StartGameManager").AddComponent<StartGameManager>();
		startGame.vignetteTime = 1;
		startGame.introP1Time = 1;
		startGame.introP2Time = 1;
		startGame.stageIntroTimeBetweenCameras = 1;
		startGame.stageIntroCameraPathIds = new[] { sceneName + "_Intro" };
		startGame.hostCameraTarget = new GameObject("HostCameraTarget").transform;
		BuildStartScreen();

		TwitterManager twitter = new GameObject("TwitterManager").AddComponent<TwitterManager>();
		twitter.timeBetweenTweets = 20;
		twitter.twitterScrollSpeed = 20;
		twitter.twitterMinimumDuration = 5;

		BattleNGUI hud = BuildHud();
		BuildPause();
		BuildEndGame();
		// Switches itself off outside story mode.
		new GameObject("SpecialEnding").AddComponent<SpecialEndingManager>();
		// The moves' and the end of the match's camera shakes and slow motions.
		new GameObject("Cinematics").AddComponent<CinematicsController>();
		// The match's limbs, heals and host interventions for the end screen's timeline.
		new GameObject("TimelineManager").AddComponent<TimelineManager>();
		BuildTraining();

		GameObject popups = new GameObject("OnlinePopups");
		popups.AddComponent<Animator>();
		OnlinePopupsManager popupsManager = popups.AddComponent<OnlinePopupsManager>();
		popupsManager.labelTitle = Label(popups.transform, "Title");
		popupsManager.labelSubTitle = Label(popups.transform, "SubTitle");
		ControllerDisconnectManager disconnect = new GameObject("ControllerDisconnect").AddComponent<ControllerDisconnectManager>();
		disconnect.disconnectAnimator = Hidden(disconnect.transform, "Prompt").AddComponent<Animator>();
		disconnect.disconnectOnlineAnimator = Hidden(disconnect.transform, "OnlinePrompt").AddComponent<Animator>();

		Audio(sceneName, prefabAudio, false);
		return hud;
	}

	// The stage's music, hits and KO (AudioFightGameplay) and the announcer, U points and combos (AudioUIGameplay): one of each
	// on every fight, training and tutorial stage; a stage prefab's "Audio" object (its music effects) carries them. The
	// tutorial plays its own music and no announcer.
	public static void Audio(string sceneName, Transform prefabAudio, bool tutorial)
	{
		GameObject audio = prefabAudio != null ? prefabAudio.gameObject : new GameObject("Audio");
		audio.SetActive(false);
		AudioFightGameplay fight = audio.AddComponent<AudioFightGameplay>();
		fight.stageDebug = (Stages)System.Enum.Parse(typeof(Stages), sceneName);
		fight.tutorial = tutorial;
		AudioUIGameplay ui = audio.AddComponent<AudioUIGameplay>();
		ui.hostInterventionManager = Object.FindObjectOfType<HostInterventionManager>();
		ui.isTutorial = tutorial;
		audio.SetActive(true);
	}

	// The fight engine with its GlobalInfo, on the stage named as its scene; a training room's round clock stands still.
	public static void Engine(string sceneName, float boundary = 14, GameMode mode = GameMode.None)
	{
		UFE ufe = new GameObject("UFE").AddComponent<UFE>();
		ufe.UFE_Config = Resources.Load<GlobalInfo>("UFE/GlobalInfo");
		ufe.currentStage = new StageInfo { SceneName = sceneName, groundFriction = 100, leftBoundary = -boundary, rightBoundary = boundary };
		ufe.gameMode = mode;
	}

	// The floor severed limbs land on.
	public static void Ground()
	{
		GameObject ground = new GameObject("Ground");
		ground.layer = LayerMask.NameToLayer("Ground");
		BoxCollider floor = ground.AddComponent<BoxCollider>();
		floor.center = new Vector3(0, -0.5f, 0);
		floor.size = new Vector3(40, 1, 20);
	}

	// The intro's screens (UI_StartGameScreen): the vignette, the stage's title, each fighter's bio, get ready and the online
	// wait, with the navigation hints each mode hides.
	static void BuildStartScreen()
	{
		GameObject root = new GameObject("StartGameScreen");
		root.AddComponent<Animator>();
		UI_StartGameScreen screen = root.AddComponent<UI_StartGameScreen>();
		Transform t = root.transform;
		screen.vignettePanel = Hidden(t, "Vignette");
		Sprite(screen.vignettePanel.transform, "Image", "vignette");
		screen.vignetteTransition = Hidden(t, "VignetteTransition");
		screen.stageIntroPanel = Hidden(t, "StageIntro");
		screen.stageName = Label(screen.stageIntroPanel.transform, "StageName");
		screen.navigationStageItems = new[] { Child(screen.stageIntroPanel.transform, "P1Navigation"), Child(screen.stageIntroPanel.transform, "P2Navigation") };
		screen.getReadyPanel = Hidden(t, "GetReady");
		Sprite(screen.getReadyPanel.transform, "Image", "get_ready");
		screen.onlineInfos = new[] { Label(t, "P1Online"), Label(t, "P2Online") };
		screen.onlineInfos[0].gameObject.SetActive(false);
		screen.onlineInfos[1].gameObject.SetActive(false);
		screen.loadingLimbs = Slots(t, "LoadingLimb", 9);

		screen.p1StartGamePanel = Hidden(t, "P1Intro");
		screen.navigationLeftItems = new[] { Child(screen.p1StartGamePanel.transform, "P1Navigation"), Child(screen.p1StartGamePanel.transform, "P2Navigation") };
		Bio(screen, "p1", screen.p1StartGamePanel.transform);
		screen.p2StartGamePanel = Hidden(t, "P2Intro");
		screen.navigationRightItems = new[] { Child(screen.p2StartGamePanel.transform, "P1Navigation"), Child(screen.p2StartGamePanel.transform, "P2Navigation") };
		Bio(screen, "p2", screen.p2StartGamePanel.transform);
	}

	// A fighter's bio: its labels (the p1/p2 fields of the same name) and icon slots (the rival, the flag, the weapon: the
	// panel that uses one shows it).
	static void Bio(UI_StartGameScreen screen, string player, Transform panel)
	{
		foreach (string field in new[] { "CharacterName", "Username", "Phrase", "CharacterHeight", "CharacterWeight", "CharacterInformation1Title",
			"CharacterInformation2Title", "CharacterInformation1Content", "CharacterInformation2Content" })
			typeof(UI_StartGameScreen).GetField(player + field).SetValue(screen, Label(panel, field));
		UISprite[] icons = { Sprite(panel, "RivalIcon", ""), Sprite(panel, "FlagIcon", ""), Sprite(panel, "WeaponIcon", "") };
		foreach (UISprite icon in icons) icon.gameObject.SetActive(false);
		typeof(UI_StartGameScreen).GetField(player + "Icon").SetValue(screen, icons);
	}

	// Training on any stage (TrainingManager with the dummy's behaviours) and the debug tools (DebugActions, or TrainingDebug
	// in the practice mode); the game switches them by its mode.
	static void BuildTraining()
	{
		TrainingManager training = new GameObject("TrainingManager").AddComponent<TrainingManager>();
		training.trainingInfoStand = Dummy("Stand");
		training.trainingInfoDefend = Dummy("Defend");
		training.trainingInfoJump = Dummy("Jump");
		training.trainingInfoCrouch = Dummy("Crouch");
		training.trainingInfoIA = Dummy("CPU");

		GameObject debugRoot = new GameObject("Debug");
		debugRoot.SetActive(false);
		DebugManager debug = debugRoot.AddComponent<DebugManager>();
		debug.debug = Hidden(debugRoot.transform, "DebugActions");
		debug.debug.AddComponent<DebugActions>();
		debug.debugTraining = Hidden(debugRoot.transform, "TrainingDebug");
		TrainingDebug trainingDebug = debug.debugTraining.AddComponent<TrainingDebug>();
		trainingDebug.trainingInfoIdle = training.trainingInfoStand;
		trainingDebug.trainingInfoJump = training.trainingInfoJump;
		trainingDebug.trainingInfoBlock = training.trainingInfoDefend;
		trainingDebug.trainingInfoIA = training.trainingInfoIA;
		debugRoot.SetActive(true);
	}

	static AIInfo Dummy(string behaviour)
	{
		return Resources.Load<AIInfo>("Training/Dummy_" + behaviour);
	}

	// BattleNGUI: names, guts gauges, U points, combo counters, the guts panel, the limb puppets and the tweet bar.
	public static BattleNGUI BuildHud()
	{
		GameObject root = new GameObject("BattleNGUI");
		BattleNGUI hud = root.AddComponent<BattleNGUI>();
		hud.structure = Animated(root.transform, "Structure");
		Transform structure = hud.structure.transform;
		hud.subAnimator = hud.structure.GetComponent<Animator>();
		hud.player1Name = Label(structure, "P1Name");
		hud.player2Name = Label(structure, "P2Name");
		hud.player1Slider = Add<UISlider>(structure, "P1GutsGauge");
		hud.player2Slider = Add<UISlider>(structure, "P2GutsGauge");
		hud.player1GutsBar = Sprite(hud.player1Slider.transform, "Bar", "gauge");
		hud.player2GutsBar = Sprite(hud.player2Slider.transform, "Bar", "gauge");
		hud.player1GutsParticles = Child(structure, "P1GutsParticles");
		hud.player2GutsParticles = Child(structure, "P2GutsParticles");
		hud.player1Upoint = Slots(structure, "P1UPoint", 6);
		hud.player2Upoint = Slots(structure, "P2UPoint", 6);
		hud.player1UpointSprite = Sprite(structure, "P1UPointIcon", "");
		hud.player2UpointSprite = Sprite(structure, "P2UPointIcon", "");
		hud.player1ComboAlert = Label(structure, "P1Combo");
		hud.player2ComboAlert = Label(structure, "P2Combo");
		hud.player1PuppetSupport = Puppet(structure, "P1Puppet");
		hud.player2PuppetSupport = Puppet(structure, "P2Puppet");
		hud.gutsMovePanel = Animated(root.transform, "GutsMovePanel");
		hud.gutsMovePanel.SetActive(false);
		hud.gutsPanelFace = Sprite(hud.gutsMovePanel.transform, "Face", "");
		GameObject memberChoice = Animated(root.transform, "MemberChoice");
		hud.memberChoiceAnimator = memberChoice.GetComponent<Animator>();
		hud.p1PuppetSupportMemberChoice = Puppet(memberChoice.transform, "P1Puppet");
		hud.p2PuppetSupportMemberChoice = Puppet(memberChoice.transform, "P2Puppet");
		hud.memberChoicePanelHideTime = 2;
		hud.gutsBlock = Hidden(root.transform, "GutsBlock");
		hud.interventionAnim = Animated(root.transform, "Intervention").GetComponent<Animator>();
		hud.hazardPopupSprite = Sprite(structure, "HazardPopup", "");
		hud.onlineInfosObjects = new[] { Hidden(structure, "P1Online"), Hidden(structure, "P2Online") };
		hud.onlineInfos = new[] { Label(hud.onlineInfosObjects[0].transform, "Name"), Label(hud.onlineInfosObjects[1].transform, "Name") };

		GameObject tweet = Animated(root.transform, "Twitter");
		hud.twitterAnimator = tweet.GetComponent<Animator>();
		hud.twitterAuthorLabel = Label(tweet.transform, "Author");
		hud.twitterMask = Add<UIPanel>(tweet.transform, "Mask");
		hud.twitterContentLabel = Label(hud.twitterMask.transform, "Content");
		hud.twitterTweenMsg = hud.twitterContentLabel.gameObject.AddComponent<TweenPosition>();

		Characters[] characters = (Characters[])System.Enum.GetValues(typeof(Characters));
		hud.puppets = new BattleNGUI.PuppetObject[characters.Length - 1];
		hud.faces = new BattleNGUI.FaceObject[characters.Length - 1];
		for (int i = 1; i < characters.Length; i++)
		{
			hud.puppets[i - 1] = new BattleNGUI.PuppetObject
			{
				characterID = characters[i],
				puppetAtlas = Add<UIAtlas>(root.transform, "PuppetAtlas_" + characters[i]),
				altColorsData = ScriptableObject.CreateInstance<AltColorManager>(),
				puppetsPos = new BattleNGUI.PuppetPositions()
			};
			hud.faces[i - 1] = new BattleNGUI.FaceObject { characterID = characters[i], faceSprite = Sprite(root.transform, "Face_" + characters[i], "face_" + characters[i].ToString().ToLower()) };
		}
		return hud;
	}

	// The practice rows in index order (PraticeManager walks them as 9, 0, 1-4, 10, 5-8).
	static readonly PraticeOptions[] practiceRows = { PraticeOptions.DummySettings, PraticeOptions.DummyHasLeftLeg, PraticeOptions.DummyHasRightLeg,
		PraticeOptions.DummyHasLeftArm, PraticeOptions.DummyHasRightArm, PraticeOptions.PlayerHasLeftLeg, PraticeOptions.PlayerHasRightLeg,
		PraticeOptions.PlayerHasLeftArm, PraticeOptions.PlayerHasRightArm, PraticeOptions.ResetPlayer2, PraticeOptions.ResetPlayer1 };

	// The pause menu: PauseManager with its items in MenuSelectables order, the pause screen with the practice options (the
	// game shows their row in the practice mode), the move list, the settings and the menu's sounds. The panel wakes once
	// all its references are set.
	static void BuildPause()
	{
		GameObject root = new GameObject("Pause");
		PauseManager pause = root.AddComponent<PauseManager>();
		pause.pausePanelGO = Hidden(root.transform, "PausePanel");
		Transform panel = pause.pausePanelGO.transform;
		pause.grid = Add<UIGrid>(panel, "Menu");
		MenuSelectables[] items = { MenuSelectables.Pratice, MenuSelectables.Resume, MenuSelectables.Retry, MenuSelectables.MoveList,
			MenuSelectables.ButtonConfig, MenuSelectables.GeneralSettings, MenuSelectables.CharacterChange, MenuSelectables.StageChange,
			MenuSelectables.Menu };
		pause.menuItems = new UI_PauseMenuItem[items.Length];
		for (int i = 0; i < items.Length; i++)
		{
			UI_PauseMenuItem item = Add<UI_PauseMenuItem>(pause.grid.transform, items[i].ToString());
			item.gameObject.AddComponent<Animator>();
			item.itemType = items[i];
			Label(item.transform, "Label").text = items[i].ToString();
			pause.menuItems[i] = item;
		}
		pause.middleHovers = new[] { Child(panel, "Hover") };
		pause.howToPlayContainer = Hidden(root.transform, "HowToPlay");

		panel.gameObject.AddComponent<Animator>();
		PraticeManager practice = panel.gameObject.AddComponent<PraticeManager>();
		practice.praticeOptions = practiceRows;
		practice.dummyStates = new[] { DummyStates.Stand, DummyStates.Defend, DummyStates.Jump, DummyStates.Crouch, DummyStates.CPU };
		UI_PraticeManager practiceScreen = panel.gameObject.AddComponent<UI_PraticeManager>();
		practiceScreen.itens = new UI_PraticeItem[practiceRows.Length];
		for (int i = 0; i < practiceRows.Length; i++)
		{
			practiceScreen.itens[i] = Add<UI_PraticeItem>(panel, practiceRows[i].ToString());
			practiceScreen.itens[i].gameObject.AddComponent<Animator>();
			Label(practiceScreen.itens[i].transform, "Name").text = practiceRows[i].ToString();
			practiceScreen.itens[i].valueLabel = Label(practiceScreen.itens[i].transform, "Value");
		}
		UI_PauseScreen screen = panel.gameObject.AddComponent<UI_PauseScreen>();
		screen.pauseManager = pause;
		screen.titleLabel = Label(panel, "Title");
		screen.timerLabel = Label(panel, "Clock");
		screen.puppetLabel = Label(panel, "PuppetName");
		screen.hoverLabel = Label(panel, "HoverText");
		screen.puppetAnim = Animated(panel, "PuppetAnimator").GetComponent<Animator>();
		screen.player1PuppetSupport = Puppet(panel, "Puppet");

		PauseMovesetlistManager moveList = Add<PauseMovesetlistManager>(panel, "MoveList");
		moveList.tabList = new[] { PauseMovesetlistManager.MoveSetTab.Basic, PauseMovesetlistManager.MoveSetTab.GutsMove,
			PauseMovesetlistManager.MoveSetTab.Special, PauseMovesetlistManager.MoveSetTab.Combo, PauseMovesetlistManager.MoveSetTab.Upoint };
		moveList.prefabMove = Resources.Load<GameObject>("UI/Pause/MovesetlistItem");
		moveList.movesContainer = Child(moveList.transform, "Moves");
		moveList.upointsContainer = Hidden(moveList.transform, "UPoints");
		moveList.scrollView = Add<UIScrollView>(moveList.movesContainer.transform, "ScrollView");
		moveList.scrollView.verticalScrollBar = Add<UIProgressBar>(moveList.movesContainer.transform, "ScrollBar");
		moveList.grid = Add<UIGrid>(moveList.scrollView.transform, "Grid");
		moveList.slider = moveList.scrollView.verticalScrollBar.gameObject.AddComponent<UISlider>();
		UI_PauseMovesetlist moveListView = moveList.gameObject.AddComponent<UI_PauseMovesetlist>();
		moveListView.pauseanim = panel.GetComponent<Animator>();
		moveListView.moveTabs = new Animator[moveList.tabList.Length];
		for (int i = 0; i < moveList.tabList.Length; i++) moveListView.moveTabs[i] = Animated(moveList.transform, "Tab" + moveList.tabList[i]).GetComponent<Animator>();
		moveListView.loadingLimbs = Slots(moveList.transform, "LoadingLimb", 5);

		SettingsManager settings = Add<SettingsManager>(panel, "Settings");
		settings.gameObject.AddComponent<UI_SettingsManager>();
		SettingsOption[] options = { SettingsOption.TwitterIndicator, SettingsOption.HazardIndicator, SettingsOption.MasterVolume,
			SettingsOption.MusicVolume, SettingsOption.AmbientVolume, SettingsOption.AnnouncerVolume, SettingsOption.VoiceVolume,
			SettingsOption.SFXVolume, SettingsOption.Reorder };
		settings.options = new UI_SettingsItem[options.Length];
		for (int i = 0; i < options.Length; i++)
		{
			UI_SettingsItem option = Add<UI_SettingsItem>(settings.transform, options[i].ToString());
			option.settingOption = options[i];
			option.valueLabel = Label(option.transform, "Value");
			option.volumeSlider = option.gameObject.AddComponent<UISlider>();
			settings.options[i] = option;
		}
		pause.pausePanelGO.SetActive(true);
		root.AddComponent<AudioUIPause>();
	}

	// The end of the match: EndGameManager and its options, the awards, the results screen and the studio screen.
	static void BuildEndGame()
	{
		GameObject root = new GameObject("EndGame");
		EndGameManager endGame = root.AddComponent<EndGameManager>();
		endGame.winnerCinematicDuration = 2;
		endGame.loserCinematicDuration = 2;
		endGame.hostCinematicDuration = 2;
		endGame.confirmationTimeLimit = 30;
		endGame.readyTime = 1;
		endGame.hostCameraTarget = Child(root.transform, "HostCameraTarget").transform;
		endGame.normalModeSelectables = new[] { EndGameSelectables.Rematch, EndGameSelectables.CharacterSelect, EndGameSelectables.StageSelect, EndGameSelectables.Exit };
		endGame.storyModeSelectablesWin = new[] { EndGameSelectables.Continue, EndGameSelectables.Rematch, EndGameSelectables.Exit };
		endGame.storyModeSelectablesLose = new[] { EndGameSelectables.Rematch, EndGameSelectables.Exit };
		endGame.onlineModeSelectablesWin = new[] { EndGameSelectables.Rematch, EndGameSelectables.Lobby, EndGameSelectables.Exit };
		endGame.winnerCinematic = Resources.Load<GutsMoveCinematicsUnit>("Cinematics/EndGame");
		endGame.loserCinematic = endGame.winnerCinematic;
		Achievements(root);

		GameObject results = Animated(root.transform, "Results");
		UI_EndGameScreen screen = results.AddComponent<UI_EndGameScreen>();
		screen.endSplash = Hidden(results.transform, "KOSplash");
		screen.winnerEndGamePanel = Hidden(results.transform, "LeftPanel");
		screen.loserEndGamePanel = Hidden(results.transform, "RightPanel");
		screen.studioPanel = Hidden(results.transform, "StudioPanel");
		Transform left = screen.winnerEndGamePanel.transform, right = screen.loserEndGamePanel.transform;
		screen.characterName = Label(left, "Result");
		screen.characterUsername = Label(left, "Username");
		screen.characterComment = Label(left, "Phrase");
		screen.successfulGutsMoves = Label(left, "GutsMoves");
		screen.bloodshed = Label(left, "Bloodshed");
		screen.consecutiveWins = Label(left, "ConsecutiveWins");
		screen.longestCombo = Label(left, "LongestCombo");
		screen.navigationLeftItems = new[] { Hidden(left, "P1Navigation"), Hidden(left, "P2Navigation") };
		screen.loserCharacterName = Label(right, "Result");
		screen.loserCharacterUsername = Label(right, "Username");
		screen.loserCharacterComment = Label(right, "Phrase");
		screen.loserSuccessfulGutsMoves = Label(right, "GutsMoves");
		screen.loserBloodshed = Label(right, "Bloodshed");
		screen.loserConsecutiveWins = Label(right, "ConsecutiveWins");
		screen.loserLongestCombo = Label(right, "LongestCombo");
		screen.navigationRightItems = new[] { Hidden(right, "P1Navigation"), Hidden(right, "P2Navigation") };
		screen.studioWinsPlayer = Label(screen.studioPanel.transform, "Wins");
		screen.studioCharacterName = Label(screen.studioPanel.transform, "Character");
		screen.onlineInfos = new[] { Label(results.transform, "P1Online"), Label(results.transform, "P2Online") };

		GameObject studioRoot = Animated(root.transform, "Studio");
		UI_StudioManager studio = studioRoot.AddComponent<UI_StudioManager>();
		Transform st = studioRoot.transform;
		studio.studioAnimator = studioRoot.GetComponent<Animator>();
		studio.endGameTimerLabel = new[] { Label(st, "P1Timer"), Label(st, "P2Timer") };
		studio.onlineInfos = new[] { Label(st, "P1Online"), Label(st, "P2Online") };
		studio.jackVersus = Hidden(st, "JackVersus");
		studio.marombaAltVersus = Hidden(st, "MarombaVersus");
		studio.judgeVersus = Hidden(st, "JudgeVersus");
		studio.questionMarkVersus = Hidden(st, "QuestionMarkVersus");
		studio.p1NameLabel = Label(st, "P1Versus");
		studio.p2NameLabel = Label(st, "P2Versus");
		studio.opponentsSprites = new UISprite[4];
		studio.opponentsAnimators = new Animator[4];
		for (int i = 0; i < 4; i++)
		{
			studio.opponentsSprites[i] = Sprite(st, "Opponent" + (i + 1), "");
			studio.opponentsAnimators[i] = studio.opponentsSprites[i].gameObject.AddComponent<Animator>();
		}
		GameObject p1Options = Child(st, "P1Options"), p2Options = Child(st, "P2Options");
		studio.endGameItemsGrid = new[] { p1Options.AddComponent<UIGrid>(), p2Options.AddComponent<UIGrid>() };
		studio.p1EndGameItems = EndGameItems(p1Options.transform, endGame.normalModeSelectables);
		studio.p2EndGameItems = EndGameItems(p2Options.transform, endGame.normalModeSelectables);
		studio.p1StoryModeWinItems = EndGameItems(Child(st, "P1StoryWinOptions").transform, endGame.storyModeSelectablesWin);
		studio.p1StoryModeLoseItems = EndGameItems(Child(st, "P1StoryLoseOptions").transform, endGame.storyModeSelectablesLose);
		studio.p1EndOnlineGameItems = EndGameItems(Hidden(st, "P1OnlineOptions").transform, endGame.onlineModeSelectablesWin);
		studio.p2EndOnlineGameItems = EndGameItems(Hidden(st, "P2OnlineOptions").transform, endGame.onlineModeSelectablesWin);
		screen.p1EndGameItems = studio.p1EndGameItems;
		screen.p2EndGameItems = studio.p2EndGameItems;
		screen.p1StoryModeWinItems = studio.p1StoryModeWinItems;
		screen.p1StoryModeLoseItems = studio.p1StoryModeLoseItems;
		screen.p1Group = p1Options;
		screen.p2Group = p2Options;

		Transform p1Info = Child(st, "P1Info").transform;
		studio.p1_rankLabel = Label(p1Info, "Rank");
		studio.p1_phraseLabel = Label(p1Info, "Phrase");
		studio.p1_goldTotalLabel = Label(p1Info, "GoldTotal");
		studio.p1_fansTotalLabel = Label(p1Info, "FansTotal");
		studio.p1_goldMatchLabel = Label(p1Info, "GoldMatch");
		studio.p1_fansMatchLabel = Label(p1Info, "FansMatch");
		studio.p1_charnameLabel = Label(p1Info, "Character");
		studio.p1_rankProgressLabel = Label(p1Info, "RankProgress");
		studio.p1_rankSlider = Sprite(p1Info, "RankSlider", "rank_bar");
		studio.p1_headSprite = Sprite(p1Info, "Head", "head");
		studio.p1AwardTransform = Add<UIGrid>(p1Info, "Awards").transform;
		studio.p2_infos = Child(st, "P2Info");
		Transform p2Info = studio.p2_infos.transform;
		studio.p2_rankLabel = Label(p2Info, "Rank");
		studio.p2_phraseLabel = Label(p2Info, "Phrase");
		studio.p2_goldTotalLabel = Label(p2Info, "GoldTotal");
		studio.p2_fansTotalLabel = Label(p2Info, "FansTotal");
		studio.p2_goldMatchLabel = Label(p2Info, "GoldMatch");
		studio.p2_fansMatchLabel = Label(p2Info, "FansMatch");
		studio.p2_charnameLabel = Label(p2Info, "Character");
		studio.p2_rankProgressLabel = Label(p2Info, "RankProgress");
		studio.p2_rankSlider = Sprite(p2Info, "RankSlider", "rank_bar");
		studio.p2_headSprite = Sprite(p2Info, "Head", "head");
		studio.p2AwardTransform = Add<UIGrid>(st, "P2Awards").transform;
		studio.memberAtlas = new UIAtlas[9];
		for (int i = 0; i < studio.memberAtlas.Length; i++) studio.memberAtlas[i] = Add<UIAtlas>(st, "MemberAtlas" + (i + 1));
		// The match's timeline on the results, a row a recorded limb, heal or host intervention.
		UI_Timeline timeline = Add<UI_Timeline>(results.transform, "Timeline");
		timeline.prefabTimelineComponent = Resources.Load<GameObject>("UI/EndGame/TimelineComponent");
		timeline.prefabTimelineIntervention = Resources.Load<GameObject>("UI/EndGame/TimelineIntervention");
		timeline.timelineGrid = Add<UIGrid>(timeline.transform, "Grid").transform;
		timeline.memberAtlas = studio.memberAtlas;
		studio.prefabAward = Resources.Load<GameObject>("UI/EndGame/AwardItem");
		studio.popupExit = Animated(st, "PopupExit");
		studio.popupExit.SetActive(false);
	}

	// AchievementManager and, beside it, the popup of an achievement or a level-up and its sounds: at the end of a match,
	// in the main menu, the tutorial and the extras.
	public static void Achievements(GameObject root)
	{
		root.AddComponent<AchievementManager>();
		UI_Achievements achievements = root.AddComponent<UI_Achievements>();
		root.AddComponent<AudioUIAchievements>();
		achievements.achievementGameObject = Hidden(root.transform, "Achievement");
		Transform popup = achievements.achievementGameObject.transform;
		achievements.achievementAnim = achievements.achievementGameObject.AddComponent<Animator>();
		achievements.titleLabel = Label(popup, "Title");
		achievements.descriptionLabel = Label(popup, "Description");
		achievements.fansLabel = Label(popup, "Fans");
		achievements.moneyLabel = Label(popup, "Money");
		achievements.achievSprite = Sprite(popup, "Icon", "");
		achievements.popularityOldLabel = Label(popup, "OldLevel");
		achievements.popularityNewLabel = Label(popup, "NewLevel");
		achievements.actualFansLabel = Label(popup, "TotalFans");
		achievements.actualGoldLabel = Label(popup, "TotalGold");
		achievements.newTitleLabel = Label(popup, "NewTitle");
	}

	// Hidden until the studio shows the ones of the mode and the result.
	static UI_EndGameItem[] EndGameItems(Transform parent, EndGameSelectables[] options)
	{
		UI_EndGameItem[] items = new UI_EndGameItem[options.Length];
		for (int i = 0; i < options.Length; i++)
		{
			items[i] = Add<UI_EndGameItem>(parent, options[i].ToString());
			items[i].buttonAnimator = items[i].gameObject.AddComponent<Animator>();
			items[i].label = Label(items[i].transform, "Label");
			items[i].label.text = options[i].ToString();
			items[i].gameObject.SetActive(false);
		}
		return items;
	}

	// The puppet's body, head and four limbs (sprite and pivot each), and the blood of each limb.
	static PuppetSupport Puppet(Transform parent, string name)
	{
		PuppetSupport puppet = Add<PuppetSupport>(parent, name);
		string[] parts = { "Body", "Head", "ArmLeft", "ArmRight", "LegLeft", "LegRight" };
		puppet.limbsSprites = new UISprite[parts.Length];
		puppet.limbsPvt = new Transform[parts.Length];
		puppet.bloods = new Transform[parts.Length - 2];
		for (int i = 0; i < parts.Length; i++)
		{
			puppet.limbsSprites[i] = Sprite(puppet.transform, parts[i], "puppet_" + parts[i].ToLower());
			puppet.limbsPvt[i] = puppet.limbsSprites[i].transform;
			if (i >= 2) puppet.bloods[i - 2] = Hidden(puppet.limbsSprites[i].transform, "Blood").transform;
		}
		return puppet;
	}

	static GameObject[] Slots(Transform parent, string name, int count)
	{
		GameObject[] slots = new GameObject[count];
		for (int i = 0; i < count; i++) slots[i] = Hidden(parent, name + (i + 1));
		return slots;
	}

	static GameObject Child(Transform parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent, false);
		return child;
	}

	static GameObject Hidden(Transform parent, string name)
	{
		GameObject child = Child(parent, name);
		child.SetActive(false);
		return child;
	}

	static GameObject Animated(Transform parent, string name)
	{
		GameObject child = Child(parent, name);
		child.AddComponent<Animator>();
		return child;
	}

	static T Add<T>(Transform parent, string name) where T : Component
	{
		return Child(parent, name).AddComponent<T>();
	}

	static UILabel Label(Transform parent, string name)
	{
		return Add<UILabel>(parent, name);
	}

	static UISprite Sprite(Transform parent, string name, string spriteName)
	{
		UISprite sprite = Add<UISprite>(parent, name);
		sprite.spriteName = spriteName;
		return sprite;
	}
}
