using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Story mode, the tutorial and training, each started as the game starts it and played through its manager.
public class StoryTests : EngineTest
{
	readonly List<string> log = new List<string>();
	readonly List<string> exceptions = new List<string>();

	public StoryTests()
	{
		Application.logMessageReceived += (text, stack, type) => { log.Add(text); if (type == LogType.Exception) exceptions.Add(text + "\n" + stack); };
	}

	static FlowControl Flow { get { return Singleton<FlowControl>.instance; } }

	// Player 1 joins with a key, as at the title screen.
	static void Join()
	{
		Assert.NotNull(Flow);
		EngineLoop.Step();
		Press(KeyCode.G, 20);
	}

	static bool Shown(string name)
	{
		GameObject go = GameObject.Find(name);
		return go != null && go.activeInHierarchy;
	}

	// A returning player starts the game: a key joins player 1 during the intro, another passes the title screen.
	static void ToMainMenu()
	{
		Flow.SetUnlockableData("ulk_FirstTimePlayed", true);
		EngineLoop.Reset();
		SceneTable.Register();
		SceneManager.LoadScene(0);
		EngineLoop.Run(30);
		Press(KeyCode.G, 1200);
		Press(KeyCode.G, 150);
		Assert.NotNull(Object.FindObjectOfType<MainMenuManager>());
	}

	[Fact]
	public void TheMainMenusTutorialTakesItsGutsMovesThenAHazardAndAKnockOut()
	{
		// The main menu's sixth entry: the basic tutorial, from its first lesson.
		ToMainMenu();
		for (int i = 0; i < 5; i++) Press(KeyCode.S, 15);
		Press(KeyCode.G, 10);
		Assert.Equal(8, Flow.tutorialSection);
		Assert.Equal(1, Flow.subTutorialSection);
		EngineLoop.Run(200);
		Assert.Equal("TutorialStage", SceneManager.GetActiveScene().name);

		// The intro and the lesson's start (3 s + 2 s), then the first lesson: a full GUTS bar, the opponent idle.
		EngineLoop.Run(330);
		UFE ufe = Object.FindObjectOfType<UFE>();
		ControlsScript player = ufe.GetPlayer1ControlsScript();
		Assert.True(Shown("SubTutorial_8_1"));
		Assert.True(player.myInfo.hasMaxGauge);
		Assert.Equal("Dummy_Stand", Object.FindObjectOfType<RuleBasedAI>().GetAIInformation().name);

		// Other buttons are locked: a punch does nothing and the lesson waits.
		Press(KeyCode.T, 120);
		Assert.Null(player.currentMove);
		Assert.Equal(1, Flow.subTutorialSection);

		// The right trigger (I): player 1's GUTS move lands and ends the lesson; after its end and the loading the
		// second lesson starts.
		Press(KeyCode.I, 5);
		Assert.Equal("Jack_GutsMove", player.currentMove.moveName);
		Assert.True(RunUntil(() => Flow.subTutorialSection == 2, 600));
		EngineLoop.Run(200);
		Assert.False(Shown("SubTutorial_8_1"));
		Assert.True(Shown("SubTutorial_8_2"));

		// Lesson 8_2 ends once punches (T, walking in with D) have filled the gauge; 8_3 wants a landed GUTS move on the
		// left trigger (U), the right bumper (K) and the left bumper (J), one after the other, each once the opponent is
		// back on its feet, walking in with D.
		for (int i = 0; i < 200 && Flow.subTutorialSection == 2; i++)
		{
			Press(KeyCode.T, 30);
			for (int step = 0; step < 10; step++) Press(KeyCode.D, 1);
		}
		Assert.True(RunUntil(() => Flow.subTutorialSection == 3, 600));
		EngineLoop.Run(330);
		Assert.True(Shown("SubTutorial_8_3"));
		ControlsScript opponent = player.opControlsScript;
		void GutsMoveInReach(KeyCode key, string move)
		{
			Assert.True(RunUntil(() => player.currentMove == null && !ufe.isInGutsMove && !ufe.isPaused() && opponent.currentSubState == SubStates.Resting, 900));
			for (int i = 0; i < 200 && Mathf.Abs(opponent.transform.position.x - player.transform.position.x) > 1.5f; i++) Press(KeyCode.D, 1);
			Press(key, 5);
			Assert.Equal(move, player.currentMove.moveName);
		}
		GutsMoveInReach(KeyCode.U, "Jack_GutsMoveLeftTrigger");
		// A reconnected controller mid-lesson gets the lesson's limits again.
		ufe.AssignControllers();
		GutsMoveInReach(KeyCode.K, "Jack_GutsMoveRightBumper");
		GutsMoveInReach(KeyCode.J, "Jack_GutsMoveLeftBumper");
		Assert.True(RunUntil(() => Flow.subTutorialSection == 4, 900));

		// 8_4: any GUTS move that lands (I). 8_5: the opponent, punched (D, T) back into the fire behind it, loses a limb;
		// then every button is free and the lesson ends with its KO; after the tutorial's end a confirm (G) leaves it.
		EngineLoop.Run(300);
		GutsMoveInReach(KeyCode.I, "Jack_GutsMove");
		Assert.True(RunUntil(() => Flow.subTutorialSection == 5, 900));
		bool burnt = false;
		ufe.OnHazardConfirm += (id, hit, hazard) => burnt |= hit.playerNum == 2 && !opponent.isDead;
		EngineLoop.Run(400);
		for (int block = 0; block < 60 && Flow.subTutorialSection == 5; block++)
		{
			for (int i = 0; i < 8; i++) Press(KeyCode.D, 1);
			Press(KeyCode.T, 20);
		}
		Assert.True(burnt && opponent.isDead);
		Assert.True(RunUntil(() => Flow.subTutorialSection == 6, 300));
		EngineLoop.Run(600);
		Assert.True(Flow.GetAchievementData("ach_awr_CompleteTutorial_1"));
		Press(KeyCode.G, 300);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	[Fact]
	public void TheWarmUpMenusAdvancedTutorialTakesEachLessonsTwoButtonUPointMoveThenTheLimbChoice()
	{
		Join();
		GameObject section = new GameObject("Warmup");
		section.SetActive(false);
		WarmupManager warmup = section.AddComponent<WarmupManager>();
		warmup.warmupGO = new GameObject("WarmupMenu");
		warmup.warmupoptions = new[] { WarmupManager.WarmupOptions.free, WarmupManager.WarmupOptions.tutorial, WarmupManager.WarmupOptions.advancedTutorial };
		section.SetActive(true);
		EngineLoop.Run(20);

		// Down twice to the advanced tutorial and confirm: tutorial 7 starts at its first lesson.
		Press(KeyCode.S, 15);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 100);
		Assert.Equal(GameModeType.SinglePlayer_Tutorial, Flow.gameMode);
		Assert.Equal(7, Flow.tutorialSection);
		EngineLoop.Run(200);
		Assert.Equal("TutorialStage", SceneManager.GetActiveScene().name);
		EngineLoop.Run(330);
		Assert.True(Shown("AdvancedPrompts") && !Shown("BasicPrompts"));
		Assert.True(Shown("SubTutorial_7_1"));

		// A plain punch is refused; each lesson takes only its two-button U-point move (two keys in one frame; the last
		// lesson's is refused) and moves on: fill GUTS (T+Y), dodge (G+H), throw the limb the lesson took (T+G), throw the
		// fan (Y+H), heal (T+H).
		UFE ufe = Object.FindObjectOfType<UFE>();
		ControlsScript player = ufe.GetPlayer1ControlsScript();
		int rounds = 0;
		ufe.OnRoundBegins += round => rounds++;
		Press(KeyCode.T, 60);
		Assert.Null(player.currentMove);
		Assert.Equal(1, Flow.subTutorialSection);
		KeyCode[][] chords = { new[] { KeyCode.T, KeyCode.Y }, new[] { KeyCode.G, KeyCode.H }, new[] { KeyCode.T, KeyCode.G },
			new[] { KeyCode.Y, KeyCode.H }, new[] { KeyCode.T, KeyCode.H } };
		for (int lesson = 1; lesson <= 5; lesson++)
		{
			Assert.True(RunUntil(() => rounds == lesson - 1, 900), "lesson " + lesson);
			EngineLoop.Run(30);
			if (lesson > 1)
			{
				foreach (KeyCode key in chords[lesson - 2]) Input.PressKey(key);
				EngineLoop.Run(60);
				Assert.Null(player.currentMove);
			}
			foreach (KeyCode key in chords[lesson - 1]) Input.PressKey(key);
			Assert.True(RunUntil(() => Flow.subTutorialSection == lesson + 1, 900), "after lesson " + lesson);
		}

		// 7_6: the GUTS move (I) freezes the fight; a limb is picked (T: the left arm) and the hit ends the tutorial.
		Assert.True(RunUntil(() => rounds == 5, 900));
		EngineLoop.Run(30);
		Press(KeyCode.I, 200);
		Assert.True(ufe.isPaused());
		Press(KeyCode.T, 5);
		Assert.True(RunUntil(() => Flow.subTutorialSection == 7, 900));
		Assert.False(player.opControlsScript.HasLimb(Members.ArmLeft));

		// The tutorial's end, then a confirm (G) leaves for the main menu.
		EngineLoop.Run(600);
		Press(KeyCode.G, 300);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// A practice fight on a stage (free training picks any), started as character select starts it (from the main menu,
	// whose matchmaking the HUD asks for the names: practice counts as online there).
	static UFE StartTraining(Stages stage = Stages.TroningStage)
	{
		ToMainMenu();
		Flow.gameMode = GameModeType.SinglePlayer_Pratice;
		Flow.selectedCharP1 = Characters.Jack;
		Flow.selectedCharP2 = Characters.Jack;
		Flow.ChangeGameplayScene(stage);
		Flow.StartGame();
		EngineLoop.Run(200);
		Assert.Equal(stage.ToString(), SceneManager.GetActiveScene().name);
		EngineLoop.Run(600);
		UFE ufe = Object.FindObjectOfType<UFE>();
		Assert.True(ufe.hasFightStarted);
		return ufe;
	}

	static string DummyInfo { get { return Object.FindObjectOfType<RuleBasedAI>().GetAIInformation().name; } }

	[Fact]
	public void TrainingDebugKeysFillPlayerOnesGutsBarAndSwitchTheDummy()
	{
		UFE ufe = StartTraining();
		ControlsScript player = ufe.GetPlayer1ControlsScript();
		Assert.False(player.myInfo.hasMaxGauge);
		// A training room's clock stands still, so the session has no time-out.
		float clock = ufe.GetTimer();
		EngineLoop.Run(120);
		Assert.Equal(clock, ufe.GetTimer());

		// C held with 1: player 1's GUTS bar fills; 0 held with B: the dummy blocks, with P: it fights.
		Input.SetKey(KeyCode.C, true);
		Press(KeyCode.Alpha1, 1);
		Input.SetKey(KeyCode.C, false);
		Assert.True(player.myInfo.hasMaxGauge);
		Input.SetKey(KeyCode.Alpha0, true);
		Press(KeyCode.B, 1);
		Assert.Equal("Dummy_Defend", DummyInfo);
		Press(KeyCode.P, 1);
		Input.SetKey(KeyCode.Alpha0, false);
		Assert.Equal("Dummy_CPU", DummyInfo);

		// The CPU knocks player 1 out: the session ends on the end-of-match screens.
		bool ended = false;
		ufe.OnGameEnds += (w, l) => ended = true;
		Assert.True(RunUntil(() => ended, 60 * 120));
		Assert.True(RunUntil(() => Shown("Studio/P1Options/Exit"), 60 * 10));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	[Fact]
	public void TheDummyBehaviourPickedInThePracticeMenuTakesOverWhenTheFightResumes()
	{
		UFE ufe = StartTraining(Stages.LastResort);
		Assert.Equal("Dummy_Stand", DummyInfo);
		Assert.True(Shown("TrainingDebug") && !Shown("DebugActions"));

		// Start pauses, A opens the practice options; down to the dummy's row, right twice: stand, defend, jump.
		Press(KeyCode.Return, 30);
		Assert.True(ufe.isPaused());
		Assert.Equal("PLAYER 1 paused", Text("PausePanel/Title"));
		Press(KeyCode.G, 30);
		Press(KeyCode.S, 10);
		Press(KeyCode.D, 10);
		Press(KeyCode.D, 10);
		Assert.Equal("JUMP", GameObject.Find("DummySettings/Value").GetComponent<UILabel>().text);
		Assert.Equal("Dummy_Stand", DummyInfo);

		// B leaves the options and hands the setting on; Start resumes and the dummy jumps in place.
		Press(KeyCode.H, 30);
		Assert.Equal("Dummy_Jump", DummyInfo);
		Press(KeyCode.Return, 30);
		Assert.False(ufe.isPaused());
		ControlsScript dummy = ufe.GetPlayer2ControlsScript();
		float x = dummy.transform.position.x, top = 0;
		for (int i = 0; i < 60; i++)
		{
			EngineLoop.Step();
			top = Mathf.Max(top, dummy.transform.position.y);
		}
		Assert.True(top > 1);
		Assert.Equal(x, dummy.transform.position.x, 1);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	static string Text(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	static bool Posted(string eventName)
	{
		return AkSoundEngine.postedEvents.Any(e => e.name == eventName);
	}

	// A story season for player 1's fighter, begun as character select begins it.
	static void BeginStory(Characters fighter)
	{
		Join();
		AkSoundEngine.postedEvents.Clear();
		Flow.selectedCharP1 = fighter;
		Flow.ResetStoryModeProgress();
		Flow.SetupStoryMode();
		Flow.StartGameStoryMode();
	}

	// A story fight's scene as it holds the end of the match: the engine (idle) with the two fighters' infos, the
	// end-of-match manager with the story's options, the awards, and the season's special conditions.
	static UFE StoryFight()
	{
		UFE ufe = new GameObject("UFE").AddComponent<UFE>();
		ufe.enabled = false;
		UFE.config = ScriptableObject.CreateInstance<GlobalInfo>();
		UFE.config.player1Character = Fighter(Flow.selectedCharP1, 1);
		UFE.config.player2Character = Fighter(Flow.selectedCharP2, 2);
		GameObject end = new GameObject("EndGame");
		end.SetActive(false);
		EndGameManager endGame = end.AddComponent<EndGameManager>();
		endGame.normalModeSelectables = new[] { EndGameSelectables.Rematch, EndGameSelectables.Exit };
		endGame.storyModeSelectablesWin = new[] { EndGameSelectables.Continue, EndGameSelectables.Rematch, EndGameSelectables.Exit };
		endGame.storyModeSelectablesLose = new[] { EndGameSelectables.Rematch, EndGameSelectables.Exit };
		end.AddComponent<AchievementManager>();
		end.SetActive(true);
		new GameObject("SpecialEnding").AddComponent<SpecialEndingManager>();
		EngineLoop.Step();
		return ufe;
	}

	// Player 1 wins; the awards are paid as the end screens open.
	static void Win(UFE ufe)
	{
		ufe.FireGameEnds(UFE.config.player1Character, UFE.config.player2Character);
		Object.FindObjectOfType<AchievementManager>().EndGameAwards();
	}

	static GutsCharacterInfo Fighter(Characters character, int playerNum)
	{
		GutsCharacterInfo info = ScriptableObject.CreateInstance<GutsCharacterInfo>();
		info.characterID = character;
		info.playerNum = playerNum;
		info.currentLifePoints = info.lifePoints / 2;
		return info;
	}

	// What the end screen's Continue does after a won story fight.
	static void Continue()
	{
		if (Flow.storyModeSection == 10)
			Flow.SetStoryModeEnding();
		else
			Flow.AdvanceStoryMode();
		Flow.StartGameStoryMode();
		Flow.ReadyNavigation();
	}

	[Fact]
	public void TheSeasonOpensWithItsSkippableIntroCutsceneThenTheJudgeNarratesAndTheFirstFightLoads()
	{
		BeginStory(Characters.Jack);
		Assert.Equal(Characters.Maromba, Flow.selectedCharP2);
		Assert.Equal("LastResort", Flow.gameplayScene);
		EngineLoop.Run(200);
		Assert.Equal("StoryModeFlow", SceneManager.GetActiveScene().name);
		CriMana.Player movie = Object.FindObjectOfType<CutsceneManager>().movieController.player;
		Assert.Contains("[CriMana] playing Videos/Cutscenes/Jack/Video_Cutscene_Jack_Intro.usm", log);
		Assert.True(Posted("Play_cs_char_jack_01"));

		// A first button shows the skip prompt, Y skips: the first opponent comes up and the judge narrates.
		Press(KeyCode.G, 10);
		Assert.True(Shown("Skip"));
		Press(KeyCode.Y, 90);
		Assert.Equal(CriMana.Player.Status.Stop, movie.status);
		Assert.Equal("Jack Slumber", Text("P1Name"));
		Assert.Equal("Father Maromba", Text("P2Name"));
		Assert.Equal("Maromba", Text("Star1/Name"));
		Assert.True(Posted("Play_judge_vo_narration_story_jack") && Posted("Play_ui_menu_story_progression_03"));
		Assert.StartsWith("Jack Slumber and Father Maromba", GameObject.Find("Subtitle").GetComponent<UnityEngine.UI.Text>().text);

		// When the narration ends the fight is loaded.
		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "Loading", 600));
		Assert.Equal(Scenes.GamePlay, Flow.currentScene);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	[Fact]
	public void AWonFightSavesItsAwardsAndContinueAdvancesTheSeasonToTheNextOpponentAndStage()
	{
		BeginStory(Characters.Jack);
		EngineLoop.Run(200);
		Win(StoryFight());
		Continue();
		Assert.Equal(2, Flow.storyModeSection);
		Assert.Equal(Characters.Svet, Flow.selectedCharP2);
		Assert.Equal("VIPGig", Flow.gameplayScene);
		Assert.Equal(HazardLevel.Medium, Flow.hazardLevel);

		// No cutscene between fights: the next opponent, the cleared star with the last one, the judge's narration for this section.
		EngineLoop.Run(200);
		Assert.Equal("StoryModeFlow", SceneManager.GetActiveScene().name);
		Assert.NotEqual(CriMana.Player.Status.Playing, Object.FindObjectOfType<CutsceneManager>().movieController.player.status);
		Assert.Equal("Svet Kanyvel", Text("P2Name"));
		Assert.Equal("Maromba", Text("Star1/Name"));
		GameObject narrator = AkSoundEngine.postedEvents.Last(e => e.name == "Play_judge_vo_narration_story_jack").gameObject;
		Assert.Equal("judge_vo_narration_story_02_01", AkSoundEngine.switches[narrator]["judge_vo_narration_story_jack"]);
		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "Loading", 600));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));

		// The fight's awards are in the save.
		EngineLoop.Reset();
		Assert.True(Flow.GetAwardtData("awr_PlayGameMode_Story"));
		Assert.True(Flow.GetAwardtData("awr_WinStage_LastResort"));
	}

	[Fact]
	public void TheFirstStoryFightIsWonOnItsStageAndTheEndScreensContinueLoadsTheNextSection()
	{
		BeginStory(Characters.Jack);
		EngineLoop.Run(200);
		Press(KeyCode.G, 10);
		Press(KeyCode.Y, 10);
		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "LastResort", 900));
		UFE ufe = Object.FindObjectOfType<UFE>();
		Assert.True(RunUntil(() => ufe.hasFightStarted, 900));
		Assert.True(Shown("SpecialEnding"));

		// Player 1 walks at Maromba punching until the knock-out: in story mode the hits take life as in any fight.
		GutsCharacterInfo winner = null;
		ufe.OnGameEnds += (w, l) => winner = w;
		Input.SetKey(KeyCode.D, true);
		for (int i = 0; i < 200 && winner == null; i++) Press(KeyCode.T, 20);
		Input.SetKey(KeyCode.D, false);
		Assert.Equal(1, winner?.playerNum);

		// The studio pays the awards and offers the story's options, Continue first: it advances the season to Svet at VIPGig.
		Assert.True(RunUntil(() => Text("P1Info/FansMatch") != "", 900));
		Assert.True(Shown("P1StoryWinOptions/Continue"));
		Assert.False(Shown("P1Options/Rematch"));
		Press(KeyCode.G, 90);
		Assert.Equal(2, Flow.storyModeSection);
		Assert.Equal(Characters.Svet, Flow.selectedCharP2);
		Assert.Equal("VIPGig", Flow.gameplayScene);
		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "StoryModeFlow", 300));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	[Fact]
	public void WinningTheLastFightSavesTheEndingThenItsCutsceneRollsIntoTheCredits()
	{
		BeginStory(Characters.Jack);
		EngineLoop.Run(200);
		Flow.storyModeSection = 10;
		Flow.SetupStoryMode();
		Assert.Equal(Characters.DBJudge, Flow.selectedCharP2);
		Win(StoryFight());
		Continue();
		EngineLoop.Run(200);
		Assert.Equal("StoryModeFlow", SceneManager.GetActiveScene().name);

		// The ending cannot be skipped; when it has played the credits roll.
		CriMana.Player movie = Object.FindObjectOfType<CutsceneManager>().movieController.player;
		Assert.Contains("[CriMana] playing Videos/Cutscenes/Jack/Video_Cutscene_Jack_Outro1.usm", log);
		Press(KeyCode.G, 10);
		Assert.False(Shown("Skip"));
		Assert.True(RunUntil(() => Flow.currentScene == Scenes.Credits, 1200));
		Assert.True(Posted("Stop_cs_char_jack_02"));
		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "Credits", 300));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));

		EngineLoop.Reset();
		Assert.True(Flow.GetAchievementData("ach_awr_StoryRegularEnding_Jack"));
	}

	// A stage hazard (its group not switched on: the hazard itself plays no part here).
	static HazardScript Hazard()
	{
		GameObject hazard = new GameObject("Hazard");
		hazard.SetActive(false);
		return hazard.AddComponent<HazardScript>();
	}

	[Fact]
	public void MeetingBothSpecialConditionsOfTheSeasonGivesTheAlternateEnding()
	{
		BeginStory(Characters.Jack);
		EngineLoop.Run(200);

		// Jack's first condition: beat Shao (section 5) with all four limbs.
		Flow.storyModeSection = 5;
		Flow.SetupStoryMode();
		Assert.Equal(Characters.Shao, Flow.selectedCharP2);
		UFE ufe = StoryFight();
		Win(ufe);
		Assert.True(Flow.specialConditions[0]);
		Assert.False(Flow.storyModeAltOutro);
		Object.Destroy(ufe.gameObject);
		Object.Destroy(GameObject.Find("EndGame"));
		Object.Destroy(GameObject.Find("SpecialEnding"));
		EngineLoop.Step();

		// The second: against the judge (section 10), win a round after four different hazards struck.
		Flow.storyModeSection = 10;
		Flow.SetupStoryMode();
		ufe = StoryFight();
		for (int i = 0; i < 3; i++)
			ufe.FireHazardConfirm(HazardIDS.None, UFE.config.player2Character, Hazard());
		ufe.FireRoundEnds(UFE.config.player1Character, UFE.config.player2Character);
		Assert.False(Flow.storyModeAltOutro);
		ufe.FireHazardConfirm(HazardIDS.None, UFE.config.player2Character, Hazard());
		ufe.FireRoundEnds(UFE.config.player1Character, UFE.config.player2Character);
		Assert.True(Flow.storyModeAltOutro);

		// The win plays the second outro, which earns the special ending.
		Win(ufe);
		Continue();
		EngineLoop.Run(200);
		Assert.Contains("[CriMana] playing Videos/Cutscenes/Jack/Video_Cutscene_Jack_Outro2.usm", log);
		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "Credits", 1500));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
		EngineLoop.Reset();
		Assert.True(Flow.GetAchievementData("ach_awr_StorySpecialEnding_Jack"));
		Assert.False(Flow.GetAchievementData("ach_awr_StoryRegularEnding_Jack"));
	}

	// Miranda's hazard limbs: each won round adds the hazard hits on her opponent since the last won round.
	[Fact]
	public void EachWonRoundAddsItsOwnHazardHitsToMirandasHazardLimbs()
	{
		BeginStory(Characters.Miranda);
		EngineLoop.Run(200);
		UFE ufe = StoryFight();
		for (int i = 0; i < 3; i++)
			ufe.FireHazardConfirm(HazardIDS.None, UFE.config.player2Character, Hazard());
		ufe.FireRoundEnds(UFE.config.player1Character, UFE.config.player2Character);
		Assert.Equal(3, Flow.storyModeHazardLimbs);
		for (int i = 0; i < 2; i++)
			ufe.FireHazardConfirm(HazardIDS.None, UFE.config.player2Character, Hazard());
		ufe.FireRoundEnds(UFE.config.player1Character, UFE.config.player2Character);
		Assert.Equal(5, Flow.storyModeHazardLimbs);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}
}
