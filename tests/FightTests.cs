/*
 * Drives whole fights through the engine loop and checks how they turn out. Each test first calls
 * StartFight, which sets FlowControl's mode and characters, creates player 1 with a null device
 * and, in local versus, player 2 on a freshly attached pad, loads the gameplay scene and runs
 * frames until UFE reports the fight started. The fields flow, ufe, pad, p1 and p2 that it fills
 * are shared by the rest of that test. Time only moves through EngineLoop.Step and Run, so each
 * check sees just the frames run before it, and UFE and AchievementManager events are captured by
 * lambdas the test adds.
 */
using System;
using System.Collections.Generic;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The fight in the LastResort stage, as the character and stage select leave it: FlowControl's mode, Jack against Jack,
// player 1 on the keyboard (its default keys), player 2 on a gamepad in versus or the CPU.
public class FightTests : EngineTest, IDisposable
{
	FlowControl flow;
	UFE ufe;
	/// <summary>
	/// Only set in local versus; in the CPU mode it stays null, which IDisposable.Dispose checks
	/// before detaching it.
	/// </summary>
	InputDevice pad;
	ControlsScript p1, p2;

	/// <summary>
	/// Re-implements IDisposable so the pad leaves InputManager before the base Dispose resets the
	/// engine and deletes the save folder; after a test swaps in a new pad, the field holds that
	/// one.
	/// </summary>
	void IDisposable.Dispose()
	{
		if (pad != null) InputManager.DetachDevice(pad);
		Dispose();
	}

	void StartFight(GameModeType mode)
	{
		flow = Singleton<FlowControl>.instance;
		EngineLoop.Step();
		flow.gameMode = mode;
		flow.selectedCharP1 = Characters.Jack;
		flow.selectedCharP2 = Characters.Jack;
		flow.ChangeGameplayScene(Stages.LastResort);
		// Player 1 gets no device, so it plays on the keyboard; in the CPU mode no second player
		// is created here.
		flow.gutsPlayerManager.CreatePlayer(null, false);
		if (mode == GameModeType.Multiplayer_LocalVersus)
		{
			pad = new InputDevice("Pad");
			InputManager.AttachDevice(pad);
			flow.gutsPlayerManager.CreatePlayer(pad, false);
		}
		// Loads the scene FlowControl names in gameplayScene after ChangeGameplayScene; UFE is
		// looked up one frame later.
		SceneManager.LoadScene(flow.gameplayScene);
		EngineLoop.Step();
		ufe = UnityEngine.Object.FindObjectOfType<UFE>();
		// Up to 600 frames, 10 s at the default 1/60 s step, for the intro; the result is not
		// asserted here, so tests that need a started fight assert it themselves.
		RunUntil(() => ufe.hasFightStarted, 600);
		p1 = ufe.GetPlayer1ControlsScript();
		p2 = ufe.GetPlayer2ControlsScript();
	}

	// Player 1 walks to player 2 (D) and punches (T) until the condition holds.
	static bool Attack(Func<bool> until, int maxPunches)
	{
		// D stays held through the loop so player 1 keeps closing in between punches; each punch
		// gets up to 30 frames for until to hold, so 200 punches allow at most 6000 frames.
		Input.SetKey(KeyCode.D, true);
		for (int i = 0; i < maxPunches && !until(); i++)
		{
			Input.PressKey(KeyCode.T);
			RunUntil(until, 30);
		}
		// D is released before until is checked once more, so the caller starts its next step with
		// the key up.
		Input.SetKey(KeyCode.D, false);
		return until();
	}

	// The intro ends on the get-ready screen and the stage's music plays. Player 2's pad unplugged mid-fight stops the
	// fight and asks for it; a pad's first press brings player 2 back and the fight goes on to a KO, with its hits heard.
	[Fact]
	public void AVersusMatchIsWonByAKnockOut()
	{
		StartFight(GameModeType.Multiplayer_LocalVersus);
		GutsCharacterInfo winner = null;
		int knockOuts = 0;
		ufe.OnFigherDie += (w, l) => knockOuts++;
		ufe.OnGameEnds += (w, l) => winner = w;
		Assert.True(ufe.hasFightStarted);
		// The timer still reads 60 on the frame the fight starts.
		Assert.Equal(60, ufe.GetIntTimer());
		Assert.NotNull(GameObject.Find("GetReady"));
		Assert.Contains(AkSoundEngine.postedEvents, e => e.name == "Play_music_gameplay_last_resort");

		InputManager.DetachDevice(pad);
		EngineLoop.Run(5);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameObject.Find("ControllerDisconnect").transform.Find("Prompt").GetComponent<Animator>().GetBool("Player2"));
		// A new InputDevice stands in for the unplugged pad; its first ActionA press is what must
		// set timeScale back from 0 to 1.
		pad = new InputDevice("Pad");
		InputManager.AttachDevice(pad);
		// ActionA is held for 2 frames and released for 2, so both the press and its release fall
		// inside frames that run before timeScale is checked.
		pad.GetControl(InputControlType.ActionA).UpdateWithValue(1);
		EngineLoop.Run(2);
		pad.GetControl(InputControlType.ActionA).UpdateWithValue(0);
		EngineLoop.Run(2);
		Assert.Equal(1f, Time.timeScale);

		// Up to 200 punches of up to 30 frames each, until OnGameEnds has named a winner.
		Assert.True(Attack(() => winner != null, 200));
		Assert.Contains(AkSoundEngine.postedEvents, e => e.name == "Play_hit_overall");

		Assert.Equal(1, winner.playerNum);
		Assert.Equal(1, knockOuts);
		Assert.Equal(1, p1.roundsWon);
		Assert.Equal(0, p2.myInfo.currentLifePoints);
		// The label shows the character StartFight selected for player 1.
		Assert.Equal("Jack", GameObject.Find("P1Name").GetComponent<UILabel>().text);
	}

	/// <summary>
	/// Player 2's pad holds right, away from player 1 who walked right to reach it, so the punch is
	/// blocked. From 1000 life, a blocked punch costs 5 and a clean one 60, so the checks expect
	/// 995, then 935.
	/// </summary>
	[Fact]
	public void HoldingBackBlocksAHitForItsBlockDamageOnly()
	{
		StartFight(GameModeType.Multiplayer_LocalVersus);
		int blocks = 0, hits = 0;
		ufe.OnBlock += (box, move, player) => blocks++;
		ufe.OnHit += (box, move, player) => hits++;
		Input.SetKey(KeyCode.D, true);
		// Player 1 walks in until the two are closer than 1.5 units, then stops before punching.
		RunUntil(() => Mathf.Abs(p2.transform.position.x - p1.transform.position.x) < 1.5f, 300);
		Input.SetKey(KeyCode.D, false);

		pad.GetControl(InputControlType.LeftStickRight).UpdateWithValue(1);
		Input.PressKey(KeyCode.T);
		// Up to 30 frames for either event, so the checks can tell a block from a hit.
		RunUntil(() => blocks > 0 || hits > 0, 30);

		Assert.Equal(1, blocks);
		Assert.Equal(0, hits);
		Assert.True(p2.blockStunned);
		Assert.Equal(1000 - 5, p2.myInfo.currentLifePoints);

		// The stick is let go and 30 frames pass, so player 2 no longer holds back when player 1
		// closes to 1.4 units and punches again.
		pad.GetControl(InputControlType.LeftStickRight).UpdateWithValue(0);
		EngineLoop.Run(30);
		Input.SetKey(KeyCode.D, true);
		RunUntil(() => Mathf.Abs(p2.transform.position.x - p1.transform.position.x) < 1.4f, 300);
		Input.SetKey(KeyCode.D, false);
		Input.PressKey(KeyCode.T);
		RunUntil(() => hits > 0, 30);
		Assert.Equal(1, hits);
		Assert.Equal(1000 - 5 - 60, p2.myInfo.currentLifePoints);
	}

	/// <summary>
	/// One landed hit is enough to give player 1 more life; then no input is given. 60 * 70 = 4200
	/// frames is 70 s at 60 frames a second, which covers the 60 s timer and the wait before the
	/// round ends.
	/// </summary>
	[Fact]
	public void WhenTimeRunsOutTheFighterWithMoreLifeWins()
	{
		StartFight(GameModeType.Multiplayer_LocalVersus);
		bool timeOver = false;
		int timeOverFrame = 0, roundEndFrame = 0;
		GutsCharacterInfo winner = null;
		// Both handlers record Time.frameCount, so their difference counts frames: 3 s at 60
		// frames a second is 180, checked within 175 to 185.
		ufe.OnTimeOver += () => { timeOver = true; timeOverFrame = Time.frameCount; };
		ufe.OnRoundEnds += (w, l) => roundEndFrame = Time.frameCount;
		ufe.OnGameEnds += (w, l) => winner = w;
		Assert.True(Attack(() => p2.myInfo.currentLifePoints < p2.myInfo.lifePoints, 60));

		Assert.True(RunUntil(() => winner != null, 60 * 70));

		Assert.True(timeOver);
		// The round ends 3 s after the time over.
		Assert.InRange(roundEndFrame - timeOverFrame, 60 * 3 - 5, 60 * 3 + 5);
		Assert.Equal(0, ufe.GetIntTimer());
		Assert.Equal(1, winner.playerNum);
		Assert.Equal(1, p1.roundsWon);
		// Player 2 still standing shows the round was decided on life, not by a KO.
		Assert.False(p2.isDead);
	}

	// The pad's control held (1) or let go (0) from the next frame on.
	void Pad(InputControlType control, float value)
	{
		pad.GetControl(control).UpdateWithValue(value);
	}

	/// <summary>
	/// Player 2 fills its gauge with the stick held left, tapping X (1 frame down, 30 up, at most
	/// 60 times). It then casts with RightTrigger, up to 10 tries 80 frames apart, until player 1
	/// loses a limb.
	/// </summary>
	[Fact]
	public void AGutsMoveTakesALimbThatTheFighterPicksUpToHealIt()
	{
		StartFight(GameModeType.Multiplayer_LocalVersus);
		Members lost = Members.None, healed = Members.None;
		// Starts at 1, so the 0.5 check fails unless OnHit saw a guts move and took timeScale at
		// that moment.
		float gutsHitTimeScale = 1;
		// Only player 1's lost limb is kept, so a limb player 2 might lose does not count.
		ufe.OnDismember += (player, member, debug) => { if (player.playerNum == 1) lost = member; };
		ufe.OnHit += (box, move, player) => { if (move.gutsMove) gutsHitTimeScale = Time.timeScale; };
		ufe.OnHeal += (player, member, debug) => healed = member;
		Pad(InputControlType.LeftStickLeft, 1);
		for (int i = 0; i < 60 && p2.myInfo.currentGaugePoints < p2.myInfo.maxGaugePoints; i++)
		{
			Pad(InputControlType.ActionX, 1);
			EngineLoop.Run(1);
			Pad(InputControlType.ActionX, 0);
			EngineLoop.Run(30);
		}
		Assert.Equal(p2.myInfo.maxGaugePoints, p2.myInfo.currentGaugePoints);
		for (int i = 0; i < 10 && lost == Members.None; i++)
		{
			Pad(InputControlType.RightTrigger, 1);
			EngineLoop.Run(1);
			Pad(InputControlType.RightTrigger, 0);
			EngineLoop.Run(80);
		}
		Pad(InputControlType.LeftStickLeft, 0);
		Assert.NotEqual(Members.None, lost);
		// The guts move's cinematic: its hit is played in slow motion.
		Assert.Equal(0.5f, gutsHitTimeScale);
		Assert.False(p1.HasLimb(lost));
		// Losing the limb takes player 1 out of Stance1; the heal must bring it back, as checked
		// below.
		Assert.NotEqual(CombatStances.Stance1, p1.currentStance);
		Assert.Equal(0, p2.myInfo.currentGaugePoints);

		// The limb lands on the ground; player 1 walks to it and heals (T with H) for three U points.
		EngineLoop.Run(60);
		// After 60 frames the limb is the first entry of activateLimbs and its target lies on the
		// ground, y from 0 up to but not including 1.
		MemberObject limb = ufe.activateLimbs[0];
		Assert.Equal(lost, limb.memberType);
		Assert.True(limb.targetPosition.y >= 0 && limb.targetPosition.y < 1);
		// D if the limb lies to the right of player 1, A otherwise; the walk stops within 0.5
		// units of it.
		KeyCode toward = limb.targetPosition.x > p1.transform.position.x ? KeyCode.D : KeyCode.A;
		Input.SetKey(toward, true);
		RunUntil(() => Mathf.Abs(limb.targetPosition.x - p1.transform.position.x) < 0.5f, 600);
		Input.SetKey(toward, false);
		// Taken before the heal: it must add 100 life and cost 3 U points, and the limb must leave
		// activateLimbs.
		float life = p1.myInfo.currentLifePoints, uPoints = p1.myInfo.currentUPoint;
		EngineLoop.Run(10);
		Input.PressKey(KeyCode.T);
		Input.PressKey(KeyCode.H);
		RunUntil(() => healed != Members.None, 120);

		Assert.Equal(lost, healed);
		Assert.True(p1.HasAllLimbs());
		Assert.Equal(CombatStances.Stance1, p1.currentStance);
		Assert.Equal(life + 100, p1.myInfo.currentLifePoints);
		Assert.Equal(uPoints - 3, p1.myInfo.currentUPoint);
		Assert.Empty(ufe.activateLimbs);
	}

	/// <summary>
	/// Player 1 gets no input at all; the CPU as player 2 must win within 60 * 75 = 4500 frames, 75
	/// s, having hurt player 1.
	/// </summary>
	[Fact]
	public void TheCpuFightsBackAndWins()
	{
		StartFight(GameModeType.SinglePlayer_IA);
		GutsCharacterInfo winner = null;
		ufe.OnGameEnds += (w, l) => winner = w;
		// In SinglePlayer_IA only player 2 is CPU-controlled.
		Assert.True(ufe.GetCPU(2));
		Assert.False(ufe.GetCPU(1));

		Assert.True(RunUntil(() => winner != null, 60 * 75));

		Assert.Equal(2, winner.playerNum);
		Assert.True(p1.myInfo.currentLifePoints < p1.myInfo.lifePoints);
		Assert.Equal(1, p2.roundsWon);
	}

	/// <summary>
	/// Return pauses: timeScale is 0 and 30 frames leave GetTimer unchanged. Two S presses and G
	/// open the move list within 150 frames; H returns to the menu, and after Return resumes, 30
	/// frames bring the timer below its paused value.
	/// </summary>
	[Fact]
	public void StartPausesTheFightShowsTheMoveListAndResumes()
	{
		StartFight(GameModeType.SinglePlayer_IA);
		PauseManager pause = UnityEngine.Object.FindObjectOfType<PauseManager>();

		Input.PressKey(KeyCode.Return);
		EngineLoop.Run(2);
		Assert.True(ufe.isPaused());
		Assert.Equal(0, Time.timeScale);
		float timer = ufe.GetTimer();
		EngineLoop.Run(30);
		Assert.Equal(timer, ufe.GetTimer());

		Input.PressKey(KeyCode.S);
		EngineLoop.Run(2);
		Input.PressKey(KeyCode.S);
		EngineLoop.Run(2);
		Input.PressKey(KeyCode.G);
		EngineLoop.Run(150);
		Assert.Equal(PauseState.MoveList, pause.pauseState);
		Transform list = GameObject.Find("Grid").transform;
		string[] names = new string[list.childCount];
		// Each child of Grid is one move row; the names are sorted so the check does not depend on
		// the list's order.
		for (int i = 0; i < names.Length; i++) names[i] = list.GetChild(i).Find("Name").GetComponent<UILabel>().text;
		Array.Sort(names);
		Assert.Equal(new[] { "Dodge", "Fill GUTS", "Heal", "Kick", "Punch", "Strong Punch", "Sweep", "Throw Limb", "Throw Object" }, names);

		Input.PressKey(KeyCode.H);
		EngineLoop.Run(20);
		Assert.Equal(PauseState.Menu, pause.pauseState);
		Input.PressKey(KeyCode.Return);
		EngineLoop.Run(2);
		Assert.False(ufe.isPaused());
		EngineLoop.Run(30);
		Assert.True(ufe.GetTimer() < timer);
	}

	/// <summary>
	/// Six S presses reach Menu. G asks for confirmation, H cancels back to the still-paused menu,
	/// and two more G presses, one to ask and one to confirm, leave for the main menu.
	/// </summary>
	[Fact]
	public void ThePauseMenuLeavesForTheMainMenuOnlyOnceConfirmed()
	{
		StartFight(GameModeType.SinglePlayer_IA);
		PauseManager pause = UnityEngine.Object.FindObjectOfType<PauseManager>();
		Input.PressKey(KeyCode.Return);
		EngineLoop.Run(20);
		// Down from Resume to the last item, Menu (Button Config is hidden in this mode).
		for (int i = 0; i < 6; i++)
		{
			Input.PressKey(KeyCode.S);
			EngineLoop.Run(2);
		}
		Input.PressKey(KeyCode.G);
		EngineLoop.Run(2);
		Assert.Equal(PauseState.Confirmation, pause.pauseState);
		Input.PressKey(KeyCode.H);
		EngineLoop.Run(20);
		Assert.Equal(PauseState.Menu, pause.pauseState);
		Assert.True(ufe.isPaused());

		Input.PressKey(KeyCode.G);
		EngineLoop.Run(2);
		Input.PressKey(KeyCode.G);
		EngineLoop.Run(2);
		// Goes through UnityEngine.Object's bool conversion, so it passes once the UFE object is
		// gone even though the reference is still held.
		Assert.False(ufe);
		Assert.Equal(Scenes.MainMenu, flow.currentScene);
		Assert.Equal(MainNavigation.Home, flow.mainNavigationState);
		Assert.Equal(1, Time.timeScale);
	}

	// Player 1's 10-hit combo (each punch pressed as the last one lands) and guts move, then player 2's guts move that
	// player 1, holding away (A), blocks by guarding the limb it picks (X, T: the left arm): their achievements are
	// announced and saved, the block's award is on the end screen and in the save.
	[Fact]
	public void ACombosAGutsMoveAndABlockedGutsMoveEarnTheirAwards()
	{
		StartFight(GameModeType.Multiplayer_LocalVersus);
		var completed = new System.Collections.Generic.List<string>();
		UnityEngine.Object.FindObjectOfType<AchievementManager>().OnAchievementCompleted += (key, f, g) => completed.Add(key);
		Input.SetKey(KeyCode.D, true);
		// Player 1 closes to 1.3 units, then presses T every 10 frames with D still held, up to 30
		// times, until AchievementManager reports ach_10hitCombo.
		RunUntil(() => Mathf.Abs(p2.transform.position.x - p1.transform.position.x) < 1.3f, 300);
		for (int i = 0; i < 30 && !completed.Contains("ach_10hitCombo"); i++) Press(KeyCode.T, 10);
		Assert.True(p1.myInfo.hasMaxGauge);
		// The guts move is cast only once player 1 has no move going, player 2 is resting and both
		// are still within 1.5 units.
		RunUntil(() => p1.currentMove == null && p2.currentSubState == SubStates.Resting && Mathf.Abs(p2.transform.position.x - p1.transform.position.x) < 1.5f, 300);
		Input.SetKey(KeyCode.D, false);
		Press(KeyCode.I, 30);
		Press(KeyCode.T, 200);

		Pad(InputControlType.LeftStickLeft, 1);
		for (int i = 0; i < 60 && !p2.myInfo.hasMaxGauge; i++)
		{
			Pad(InputControlType.ActionX, 1);
			EngineLoop.Run(1);
			Pad(InputControlType.ActionX, 0);
			EngineLoop.Run(30);
		}
		RunUntil(() => Mathf.Abs(p2.transform.position.x - p1.transform.position.x) < 1.5f, 300);
		Pad(InputControlType.LeftStickLeft, 0);
		Pad(InputControlType.RightTrigger, 1);
		EngineLoop.Run(1);
		Pad(InputControlType.RightTrigger, 0);
		RunUntil(() => ufe.isInGutsMove, 60);
		Pad(InputControlType.ActionX, 1);
		Input.SetKey(KeyCode.A, true);
		EngineLoop.Run(5);
		Input.PressKey(KeyCode.T);
		Pad(InputControlType.ActionX, 0);
		EngineLoop.Run(1);
		Input.SetKey(KeyCode.A, false);
		// 150 frames let player 2's guts move play out; player 1 keeping every limb shows it was
		// blocked.
		EngineLoop.Run(150);
		Assert.True(p1.HasAllLimbs());

		bool ended = false;
		ufe.OnGameEnds += (w, l) => ended = true;
		Assert.True(Attack(() => ended, 200));
		// The end screen's award items may take up to 600 frames, 10 s, to appear; their titles
		// must include the block award.
		Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<UI_AwardItem>().Length > 0, 60 * 10));
		Assert.Contains("Block a GUTS Move", Array.ConvertAll(UnityEngine.Object.FindObjectsOfType<UI_AwardItem>(), item => item.titleLabel.text));
		// Only the first two achievements are checked, in the order they completed; any later ones
		// are ignored.
		Assert.Equal(new[] { "ach_10hitCombo", "ach_FirstGutsMove" }, completed.GetRange(0, 2));
		// A separately created SaveLoadManager reads the save back, so the check does not rely on
		// FlowControl's own state.
		SaveLoadManager save = ScriptableObject.CreateInstance<SaveLoadManager>();
		save.Initialize();
		GutsData saved = save.Load();
		Assert.True(saved.awards["awr_BlockGutsMove"] && saved.achievements["ach_10hitCombo"] && saved.achievements["ach_FirstGutsMove"]);
	}

	// Player 1 takes a limb with its guts move (T with Y fills the GUTS bar, I casts it), then wins without a scratch: the
	// end of the match plays its cinematic, the timeline lists the limb, the flawless win's achievement pops up.
	[Fact]
	public void TheEndOfTheMatchPaysTheAwardsIntoTheSaveAndRematchReloadsTheStage()
	{
		StartFight(GameModeType.Multiplayer_LocalVersus);
		// Fans and money are read before the fight so the end screen's payout can be checked as an
		// increase.
		long fans = flow.GetTotalFans();
		int money = flow.GetTotalMoney();
		var completed = new List<string>();
		UnityEngine.Object.FindObjectOfType<AchievementManager>().OnAchievementCompleted += (key, f, g) => completed.Add(key);
		bool ended = false;
		ufe.OnGameEnds += (w, l) => ended = true;
		Members taken = Members.None;
		ufe.OnDismember += (player, member, debug) => taken = member;
		Input.SetKey(KeyCode.D, true);
		RunUntil(() => Mathf.Abs(p2.transform.position.x - p1.transform.position.x) < 1.5f, 300);
		Input.SetKey(KeyCode.D, false);
		Input.PressKey(KeyCode.T);
		Input.PressKey(KeyCode.Y);
		Assert.True(RunUntil(() => p1.myInfo.hasMaxGauge, 120));
		EngineLoop.Run(60);
		Input.PressKey(KeyCode.I);
		Assert.True(RunUntil(() => taken != Members.None, 300));
		Assert.True(Attack(() => ended, 200));

		// The end screen counts as shown once the FansMatch label has text, within 600 frames.
		Assert.True(RunUntil(() => GameObject.Find("FansMatch").GetComponent<UILabel>().text != "", 60 * 10));

		Assert.True(UnityEngine.Object.FindObjectOfType<EndGameManager>().winnerCinematic.shake[0].used);
		// The first timeline row is the guts move: player 1's side reads GUTS MOVE CONNECTED, and
		// player 2's side reads LIMB LOST with the taken limb's icon, found by its Members name,
		// active.
		Transform row = GameObject.Find("Timeline/Grid").transform.GetChild(0);
		Assert.Equal("GUTS MOVE CONNECTED", row.Find("Left/Text/Label").GetComponent<UILabel>().text);
		Assert.Equal("LIMB LOST", row.Find("Right/Text/Label").GetComponent<UILabel>().text);
		Assert.True(row.Find("Right/Members/" + taken).gameObject.activeSelf);
		Assert.Contains("ach_awr_FlawlessVictoryMatch", completed);
		Assert.Equal("icon_ach_awr_FlawlessVictoryMatch", GameObject.Find("Achievement/Icon").GetComponent<UISprite>().spriteName);
		Assert.True(flow.GetAwardtData("awr_Win"));
		Assert.True(flow.GetAchievementData("ach_awr_FlawlessVictoryMatch"));
		Assert.True(flow.GetTotalFans() > fans);
		Assert.True(flow.GetTotalMoney() > money);
		Assert.Equal("Jack WINS", GameObject.Find("P1Info").transform.Find("Character").GetComponent<UILabel>().text);
		SaveLoadManager save = ScriptableObject.CreateInstance<SaveLoadManager>();
		save.Initialize();
		GutsData saved = save.Load();
		// The saved totals must equal FlowControl's, with fans stored as a long under gen_Fans and
		// money as an int under gen_Money.
		Assert.Equal(flow.GetTotalFans(), saved.longs["gen_Fans"]);
		Assert.Equal(flow.GetTotalMoney(), saved.ints["gen_Money"]);
		Assert.True(saved.awards["awr_WinStage_LastResort"]);

		// Rematch: G from player 1, then ActionA held on player 2's pad for 90 frames; the old UFE
		// is gone and the flow is back in GamePlay on the LastResort scene.
		Input.PressKey(KeyCode.G);
		EngineLoop.Run(2);
		pad.GetControl(InputControlType.ActionA).UpdateWithValue(1);
		EngineLoop.Run(90);
		Assert.False(ufe);
		Assert.Equal(Scenes.GamePlay, flow.currentScene);
		Assert.Equal("LastResort", flow.gameplayScene);
	}
}
