/*
 * Drives several game systems by building the objects each one uses, firing their events or
 * stepping EngineLoop, and then reading what they recorded. The records checked are the events,
 * actions, switches and banks on AkSoundEngine and AkBankManager, the GameAnalytics event list,
 * Steam's stored achievements and the Unity log. The constructor empties those shared lists and
 * signs out of Steam so that a test never sees an earlier test's records. BuildIdleFightEngine
 * gives the analytics, achievement and debug tests a configured UFE that runs no frames, so those
 * tests advance a match only through its Fire methods.
 */
using System.Collections.Generic;
using System.Linq;
using RogoDigital.Lipsync;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Audio, video, analytics, achievements, debug tools and the light room, each through its own classes.
public class MediaTests : EngineTest
{
	/// <summary>
	/// Every log message's text, kept so that the light room test can pick out the lines it prints.
	/// </summary>
	readonly List<string> log = new List<string>();
	/// <summary>
	/// Exception entries only, with their stack traces, joined into the failure message when a test
	/// asserts that there are none.
	/// </summary>
	readonly List<string> exceptions = new List<string>();

	public MediaTests()
	{
		// Subscribing here, before any test code runs, means exceptions thrown by components while
		// their objects are built are also caught.
		Application.logMessageReceived += (text, stack, type) =>
		{
			log.Add(text);
			if (type == LogType.Exception) exceptions.Add(text + "\n" + stack);
		};
		// These collections are static, so they are emptied for each test; otherwise Contains and
		// count checks would match events from earlier tests.
		AkSoundEngine.postedEvents.Clear();
		AkSoundEngine.eventActions.Clear();
		AkSoundEngine.states.Clear();
		AkSoundEngine.switches.Clear();
		AkBankManager.loadedBanks.Clear();
		GameAnalyticsSDK.GameAnalytics.events.Clear();
		// Starts signed out; the achievement test signs in explicitly.
		SteamManager.SignOutForTest();
	}

	static bool Posted(string eventName)
	{
		// Matches by name only, so a post of the event on any object, at any earlier point in the
		// test, counts.
		return AkSoundEngine.postedEvents.Any(e => e.name == eventName);
	}

	[Fact]
	public void MenuAudioLoadsItsBanksPlaysTheThemeAndEndsTheJudgeLineWithItsLipSync()
	{
		// The camera carries the Animator, the LipSync and one clip that UI_CameraManager plays
		// the judge's line with.
		var camera = new GameObject("UI Camera");
		camera.AddComponent<Animator>();
		var cameraManager = camera.AddComponent<UI_CameraManager>();
		cameraManager.lipManager = camera.AddComponent<LipSync>();
		cameraManager.lipDatas.Add(ScriptableObject.CreateInstance<LipSyncData>());
		var audio = new GameObject("Audio").AddComponent<AudioMenuManager>();
		// Creating AudioMenuManager is enough to load both menu banks, before any state change.
		Assert.True(AkBankManager.loadedBanks.ContainsKey("ui_menu") && AkBankManager.loadedBanks.ContainsKey("ui_menu_vo"));

		audio.StartMusicDelayed();
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Intro);
		Assert.True(cameraManager.lipManager.isPlaying);
		Assert.True(Posted("Play_judge_vo_narration_menu_commentary"));
		// One frame later the lip sync has stopped again.
		EngineLoop.Step();
		Assert.False(cameraManager.lipManager.isPlaying);
		// Leaving the intro for another screen while the line plays ends its lip sync too.
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Intro);
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Single);
		Assert.False(cameraManager.lipManager.isPlaying);

		// StartMusicDelayed holds the theme back: it has not been posted after 170 frames but has
		// been by 180.
		EngineLoop.Run(170);
		Assert.False(Posted("Play_music_menu_theme"));
		EngineLoop.Run(10);
		Assert.True(Posted("Play_music_menu_theme") && Posted("Play_ui_menu_atmospheric_loop"));

		// Destroying the manager stops the theme through an event action and unloads every bank it
		// had loaded.
		Object.Destroy(audio.gameObject);
		EngineLoop.Step();
		Assert.Contains(AkSoundEngine.eventActions, a => a.eventID == AkSoundEngine.GetIDFromString("Play_music_menu_theme") && a.action == AkActionOnEventType.AkActionOnEventType_Stop);
		Assert.Empty(AkBankManager.loadedBanks);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	[Fact]
	public void StageMusicComesFromAudioStageInfoAndTheTimeAndWeatherPickTheState()
	{
		var flow = Singleton<FlowControl>.instance;
		// The stage picks the music and the two ambience loops, and time and weather combine into
		// a state such as night_rain.
		flow.SetAudioStageNames(Stages.TroningStage, StageVisualTime.Night, StageVisualWeather.Rain);
		Assert.Equal("Play_music_gameplay_traning_stage", flow.musicName);
		Assert.Equal(new[] { "Play_amb_trainingstage_drone", "Play_amb_trainingstage_wind" }, flow.bgmListName);
		Assert.Equal("night_rain", flow.stateName);

		// The tutorial stage has no music of its own: the last stage's is kept; dawn counts as day.
		flow.SetAudioStageNames(Stages.TutorialStage, StageVisualTime.Dawn, StageVisualWeather.Snow);
		Assert.Equal("Play_music_gameplay_traning_stage", flow.musicName);
		Assert.Equal("day_snow", flow.stateName);
	}

	// What the story scene carries: the cutscene player with its two movie screens, the progression with its audio, the subtitles.
	static void BuildStoryScene(out CutsceneManager cutscenes, out UnityEngine.UI.Text subtitle)
	{
		var cutsceneObject = new GameObject("Cutscenes");
		cutscenes = cutsceneObject.AddComponent<CutsceneManager>();
		cutscenes.movieController = new GameObject("Movie").AddComponent<CriManaMovieControllerForUI>();
		cutscenes.movieControllerNOISE = new GameObject("Noise").AddComponent<CriManaMovieControllerForUI>();

		var storyObject = new GameObject("StoryProgression");
		// The story and subtitle objects are built inactive and activated only once every field is
		// set, so the code they run on activation already sees the cutscene manager and label.
		storyObject.SetActive(false);
		var story = storyObject.AddComponent<StoryProgressionManager>();
		// With these bounds, storyModeSection 1 in the story test is the intro, so its movie
		// plays.
		story.introSection = 1;
		story.outroSection = 10;
		story.cutsceneManager = cutscenes;
		storyObject.AddComponent<AudioCutscenes>().isStoryScene = true;

		var subtitlesObject = new GameObject("Subtitles");
		subtitlesObject.SetActive(false);
		var subtitles = subtitlesObject.AddComponent<SubtitlesManager>();
		subtitles.isStoryScene = true;
		subtitles.cutsceneManager = cutscenes;
		subtitles.subtitleLabel = subtitle = new GameObject("SubtitleLabel").AddComponent<UnityEngine.UI.Text>();

		storyObject.SetActive(true);
		subtitlesObject.SetActive(true);
	}

	[Fact]
	public void TheStoryIntroMovieEndsThenTheJudgeNarratesAndTheFightLoads()
	{
		var flow = Singleton<FlowControl>.instance;
		flow.gameMode = GameModeType.SinglePlayer_StoryMode;
		flow.selectedCharP1 = Characters.Jack;
		flow.storyModeSection = 1;
		// Jack with voice-over ID 01 gives the cutscene event and bank name cs_char_jack_01.
		flow.storymodeVoiceOverID = "01";
		CutsceneManager cutscenes;
		UnityEngine.UI.Text subtitle;
		BuildStoryScene(out cutscenes, out subtitle);
		var movie = cutscenes.movieController.player;

		// Each RunUntil bound is a frame count: the movie must start within 120 frames and end
		// within 4 * 60 = 240.
		Assert.True(RunUntil(() => movie.status == CriMana.Player.Status.Playing, 120));
		Assert.True(Posted("Play_cs_char_jack_01") && AkBankManager.loadedBanks.ContainsKey("cs_char_jack_01"));
		Assert.True(RunUntil(() => movie.status == CriMana.Player.Status.PlayEnd, 4 * 60));
		// The cutscene audio does not stop at the movie's PlayEnd; the stop comes later, within
		// the next 180 frames.
		Assert.False(Posted("Stop_cs_char_jack_01"));

		Assert.True(RunUntil(() => Posted("Stop_cs_char_jack_01"), 3 * 60));
		Assert.Equal(CriMana.Player.Status.Stop, movie.status);
		Assert.False(subtitle.gameObject.activeSelf);
		Assert.True(RunUntil(() => Posted("Play_judge_vo_narration_story_jack"), 70));
		var narrator = AkSoundEngine.postedEvents.First(e => e.name == "Play_judge_vo_narration_story_jack").gameObject;
		// The switch is read from the same object the narration was posted on, and it selects the
		// line for section 01.
		Assert.Equal("judge_vo_narration_story_01_01", AkSoundEngine.switches[narrator]["judge_vo_narration_story_jack"]);
		Assert.True(AkBankManager.loadedBanks.ContainsKey("sm_vo_narration_story_jack"));

		// The fight is reached through the Loading scene, and the scene it leads to is recorded in
		// flow.currentScene.
		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "Loading", 3 * 60));
		Assert.Equal(Scenes.GamePlay, flow.currentScene);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// The match engine's object as the fight scene holds it, its fight not started (a disabled UFE runs no frames), and the two fighters' infos.
	static UFE BuildIdleFightEngine(Characters p1, Characters p2)
	{
		var ufe = new GameObject("UFE").AddComponent<UFE>();
		ufe.enabled = false;
		// UFE.config is static, so each build replaces the config left by an earlier test.
		UFE.config = ScriptableObject.CreateInstance<GlobalInfo>();
		UFE.config.player1Character = Fighter(p1, 1);
		UFE.config.player2Character = Fighter(p2, 2);
		return ufe;
	}

	static GutsCharacterInfo Fighter(Characters character, int playerNum)
	{
		var info = ScriptableObject.CreateInstance<GutsCharacterInfo>();
		info.characterID = character;
		info.playerNum = playerNum;
		// Each fighter starts at full life.
		info.currentLifePoints = info.lifePoints;
		return info;
	}

	static bool Sent(string category, string eventId)
	{
		return GameAnalyticsSDK.GameAnalytics.events.Any(e => e.category == category && e.eventId == eventId);
	}

	[Fact]
	public void SignedAnalyticsSendTheStoryFightAsDesignAndProgressionEventsAndStopWhenUnsigned()
	{
		new GameObject("Analytics test").AddComponent<TestAnalytics>();
		var flow = Singleton<FlowControl>.instance;
		flow.gameMode = GameModeType.SinglePlayer_StoryMode;
		flow.selectedCharP1 = Characters.Jack;
		flow.storyModeSection = 10;
		var ufe = BuildIdleFightEngine(Characters.Jack, Characters.Maromba);
		// One frame lets TestAnalytics run, and design events such as dismembersTotal are already
		// sent before any signing.
		EngineLoop.Step();
		Assert.True(Sent("design", "dismembersTotal"));

		flow.SignAnalyticsEvents();
		ufe.FireGameBegins();
		ufe.FireJump(UFE.config.player1Character);
		// Setting endingStoryMode before the end event makes the progression Complete:Jack, which
		// pairs with the Start:Jack sent when the game begins.
		flow.endingStoryMode = true;
		ufe.FireGameEnds(UFE.config.player1Character, UFE.config.player2Character);
		Assert.True(Sent("design", "1Fight:Story") && Sent("design", "Jack:Winner") && Sent("design", "Maromba:Loser") && Sent("design", "jump"));
		Assert.True(Sent("progression", "Start:Jack") && Sent("progression", "Complete:Jack"));

		// Once unsigned, another game end must add nothing, so the event count is compared
		// exactly.
		int count = GameAnalyticsSDK.GameAnalytics.events.Count;
		flow.UnsignAnalyticsEvents();
		ufe.FireGameEnds(UFE.config.player1Character, UFE.config.player2Character);
		Assert.Equal(count, GameAnalyticsSDK.GameAnalytics.events.Count);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	static UILabel Label(string name)
	{
		return new GameObject(name).AddComponent<UILabel>();
	}

	[Fact]
	public void AFlawlessWinCompletesItsAchievementOnScreenInTheSaveAndOnSteam()
	{
		const string key = "ach_awr_FlawlessVictoryMatch";
		// The user is signed in before SteamManager is created, so the manager starts with that
		// user.
		SteamManager.SignInForTest(76561190000000001, "Tester");
		new GameObject("SteamManager").AddComponent<SteamManager>();
		var flow = Singleton<FlowControl>.instance;
		flow.gameMode = GameModeType.SinglePlayer_VSHost;
		flow.currentStage = Stages.LastResort;
		var ufe = BuildIdleFightEngine(Characters.Jack, Characters.Maromba);
		var endGameObject = new GameObject("EndGame");
		// Both objects stay inactive until the popup is fully wired and are then enabled together;
		// the empty selectables array gives the end screen no buttons.
		endGameObject.SetActive(false);
		endGameObject.AddComponent<EndGameManager>().normalModeSelectables = new EndGameSelectables[0];
		var hud = new GameObject("Achievements");
		hud.SetActive(false);
		var achievements = hud.AddComponent<AchievementManager>();
		var popup = hud.AddComponent<UI_Achievements>();
		hud.AddComponent<AudioUIAchievements>();
		popup.achievementGameObject = new GameObject("Popup");
		popup.achievementGameObject.SetActive(false);
		popup.achievementAnim = popup.achievementGameObject.AddComponent<Animator>();
		popup.titleLabel = Label("Title");
		popup.descriptionLabel = Label("Description");
		popup.fansLabel = Label("Fans");
		popup.moneyLabel = Label("Money");
		popup.achievSprite = new GameObject("Icon").AddComponent<UISprite>();
		popup.popularityOldLabel = Label("OldLevel");
		popup.popularityNewLabel = Label("NewLevel");
		popup.actualFansLabel = Label("TotalFans");
		popup.actualGoldLabel = Label("TotalGold");
		popup.newTitleLabel = Label("NewTitle");
		endGameObject.SetActive(true);
		hud.SetActive(true);
		EngineLoop.Step();

		// A match against the host ends with a flawless win for player 1 (an offline mode: its awards are player 1's); the end screen pays them.
		ufe.FireGameEnds(UFE.config.player1Character, UFE.config.player2Character);
		// The popup shows the flawless award: its icon is icon_ plus the key and its fans label
		// reads 1250.
		achievements.EndGameAwards();
		Assert.True(popup.achievementGameObject.activeSelf);
		Assert.Equal("icon_" + key, popup.achievSprite.spriteName);
		Assert.Equal("1250", popup.fansLabel.text);
		Assert.True(Posted("Play_ui_overall_achiev") && AkBankManager.loadedBanks.ContainsKey("ui_overall"));
		Assert.Contains(key, Steamworks.SteamUserStats.storedAchievements);
		// The mode, win and stage awards come before the flawless one, in this order.
		Assert.Equal(new[] { "awr_PlayGameMode_Other", "awr_Win", "awr_WinStage_LastResort", key }, achievements.GetAwardListP1().Select(a => a.key));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));

		// The next start of the game, by the same Steam user, reads them from the save.
		EngineLoop.Reset();
		new GameObject("SteamManager").AddComponent<SteamManager>();
		Assert.True(Singleton<FlowControl>.instance.GetAchievementData(key));
		Assert.True(Singleton<FlowControl>.instance.GetAwardtData("awr_WinStage_LastResort"));
	}

	[Fact]
	public void TheDebugHotkeyCWith2FillsTheSecondFightersGutsBar()
	{
		Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_IA;
		var ufe = BuildIdleFightEngine(Characters.Jack, Characters.Maromba);
		new GameObject("Debug").AddComponent<DebugActions>();
		var opponent = new GameObject("Opponent").AddComponent<ControlsScript>();
		opponent.myInfo = UFE.config.player2Character;
		opponent.myInfo.maxGaugePoints = 500;
		bool gaugeChanged = false;
		ufe.OnGutsGaugeChange += () => gaugeChanged = true;
		// The round begins and the opponent is added before any key is pressed, so DebugActions
		// has a second fighter to act on.
		ufe.FireRoundBegins(1);
		ufe.FireOpponentAdded(opponent);

		// C is held across frames: holding it alone leaves the gauge at 0, and one press of 2 then
		// fills it to the opponent's maximum of 500 and raises OnGutsGaugeChange.
		Input.SetKey(KeyCode.C, true);
		EngineLoop.Step();
		Assert.Equal(0f, opponent.myInfo.currentGaugePoints);
		Input.PressKey(KeyCode.Alpha2);
		EngineLoop.Step();
		Assert.Equal(500f, opponent.myInfo.currentGaugePoints);
		Assert.True(gaugeChanged);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	[Fact]
	public void GlobalExceptionMessageDisplayOpensOnceOnTheFirstExceptionLogged()
	{
		SceneManager.LoadScene("Credits");
		EngineLoop.Step();
		// The type is looked up by name in FlowControl's assembly, and its private message field
		// is read through reflection.
		var display = typeof(FlowControl).Assembly.GetType("GlobalExceptionMessageDisplay");
		Assert.Empty(Object.FindObjectsOfType(display));

		// Of two exceptions and one error, only the first exception opens a dialog, and that
		// dialog keeps the first message.
		Debug.LogException(new System.InvalidOperationException("first"));
		Debug.LogException(new System.InvalidOperationException("second"));
		Debug.LogError("not an exception");
		var dialogs = Object.FindObjectsOfType(display);
		Assert.Single(dialogs);
		Assert.StartsWith("System.InvalidOperationException: first", (string)display.GetField("message", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialogs[0]));
		// Objects in the DontDestroyOnLoad scene survive scene loads.
		Assert.Equal("DontDestroyOnLoad", ((Component)dialogs[0]).gameObject.scene.name);
	}

	[Fact]
	public void TheLightRoomListsItsModelsAndAnswersTheMouseAndItsControls()
	{
		SceneTable.Open("LightRoom");
		EngineLoop.Run(2);
		// The scene logs one path per model; the file names come from lines ending in .fbx, nine
		// in all.
		var models = log.Where(line => line.EndsWith(".fbx")).Select(System.IO.Path.GetFileName).ToList();
		Assert.Contains("Jack.fbx", models);
		Assert.Equal(9, models.Count);

		PlayerScreen.Click("FindModels", 0);
		// After one scroll step the field of view reads 59.5.
		Input.ScrollWheel(1);
		EngineLoop.Step();
		Assert.Contains(log, line => line.StartsWith("[FBXImporter] 9 FBX file(s)"));
		Camera camera = Object.FindObjectOfType<Camera>();
		Assert.Equal(59.5f, camera.fieldOfView);
		// A left drag of a tenth of the screen's width moves the camera a fifth of a unit (dragSpeed 2) on x.
		Input.MoveMouse(new Vector3(960, 540, 0));
		Press(KeyCode.Mouse0, 1);
		// The move is 1152 - 960 = 192 pixels, a tenth of a 1920-wide screen, and 0.1 × 2 gives
		// 0.2 on x.
		Input.MoveMouse(new Vector3(1152, 540, 0));
		Press(KeyCode.Mouse0, 1);
		Assert.Equal(0.2f, camera.transform.position.x, 3);

		// Picking entry 2 shows Object2, removes Object0 and sets the model animator's state to
		// go! index=2, while the toggle sets the lights to on.
		PlayerScreen.Click("Dropdown", 2);
		PlayerScreen.Click("LightsToggle", 0);
		EngineLoop.Step();
		Assert.True(GameObject.Find("Object2").activeSelf);
		Assert.Null(GameObject.Find("Object0"));
		Assert.Equal("go! index=2", GameObject.Find("Model").GetComponent<Animator>().hostState);
		Assert.Equal("on", GameObject.Find("Lights").GetComponent<Animator>().hostState);

		// Back returns to MainMenu.
		PlayerScreen.Click("Back", 0);
		EngineLoop.Step();
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}
}
