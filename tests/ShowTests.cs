using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The show around a fight in the VIPGig stage, as the stage select leaves it (FlowControl's mode, hazard and host levels,
// time and weather): Jack against Jack, player 1 on the keyboard standing at the start under the stage's left laser,
// player 2 on an idle gamepad, or the CPU.
public class ShowTests : EngineTest, IDisposable
{
	FlowControl flow;
	UFE ufe;
	InputDevice pad;
	ControlsScript p1, p2;

	void IDisposable.Dispose()
	{
		if (pad != null) InputManager.DetachDevice(pad);
		Dispose();
	}

	void StartFight(HazardLevel hazards, HostInterventionLevel host, GameModeType mode = GameModeType.Multiplayer_LocalVersus, Stages stage = Stages.VIPGig)
	{
		flow = Singleton<FlowControl>.instance;
		EngineLoop.Step();
		flow.gameMode = mode;
		flow.hazardLevel = hazards;
		flow.hostInterventionLevel = host;
		flow.selectedCharP1 = Characters.Jack;
		flow.selectedCharP2 = Characters.Jack;
		flow.ChangeGameplayScene(stage);
		flow.gutsPlayerManager.CreatePlayer(null, false);
		if (mode == GameModeType.Multiplayer_LocalVersus)
		{
			pad = new InputDevice("Pad");
			InputManager.AttachDevice(pad);
			flow.gutsPlayerManager.CreatePlayer(pad, false);
		}
		SceneManager.LoadScene(flow.gameplayScene);
		EngineLoop.Step();
		ufe = UnityEngine.Object.FindObjectOfType<UFE>();
	}

	void Fight()
	{
		RunUntil(() => ufe.hasFightStarted, 600);
		p1 = ufe.GetPlayer1ControlsScript();
		p2 = ufe.GetPlayer2ControlsScript();
	}

	// Player 1 walks (D or A held) until it stands at x.
	void WalkTo(float x)
	{
		KeyCode key = x > p1.transform.position.x ? KeyCode.D : KeyCode.A;
		Input.SetKey(key, true);
		RunUntil(() => Mathf.Abs(p1.transform.position.x - x) < 0.2f, 600);
		Input.SetKey(key, false);
	}

	static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	static string Text(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	// The music's first part gives the laser its beat: 8 beats at 120 BPM. On the count the laser prepares (its indicator
	// pulses, the AI sees the hazard near) and, once active, strikes the fighter under it: the hit is confirmed, a limb
	// goes, the fighter is held by the hazard's hit, the HUD pops the hazard up and the timeline keeps the dismember
	// with the hazard's id, credited to the opponent.
	[Fact]
	public void TheLaserWarnsOnTheBeatThenStrikesTheFighterUnderItAndTakesALimb()
	{
		StartFight(HazardLevel.Easy, HostInterventionLevel.None);
		var events = new List<string>();
		Find<AudioFightGameplay>().OnStateChange += state => events.Add("music " + state);
		ufe.OnHazardPrepare += (hazard, time) => events.Add("prepare " + hazard.name);
		ufe.OnHazardConfirm += (id, player, hazard) => events.Add("strike " + id + " p" + player.playerNum);
		Members lost = Members.None;
		ufe.OnDismember += (player, member, debug) => { if (player.playerNum == 1 && lost == Members.None) lost = member; };
		Fight();
		Assert.True(AkBankManager.loadedBanks.ContainsKey("gp_hazard_laser"));
		HazardScript laser = GameObject.Find("LaserLeft").GetComponent<HazardScript>();
		Assert.True(laser.hazardInfo.isRhythmic);

		WalkTo(laser.transform.position.x - 2);
		Assert.True(RunUntil(() => events.Contains("prepare LaserLeft"), 60 * 8), "prepare");
		Assert.Contains("hazardPulse1", Find<UI_HazardIndicatorController>().GetComponent<Animator>().hostState);
		Assert.InRange(Find<HazardsManager>().GetNeariestHazardPlayer(1), 0.05f, 0.15f);
		Assert.Equal(Members.None, lost);

		WalkTo(laser.transform.position.x);
		Assert.True(RunUntil(() => lost != Members.None, 60 * 3), "strike");
		Assert.True(events.IndexOf("music part_01") < events.IndexOf("prepare LaserLeft"));
		Assert.True(events.IndexOf("prepare LaserLeft") < events.IndexOf("strike Laser p1"));
		Assert.False(p1.HasLimb(lost));
		Assert.True(p1.myPhysicsScript.freeze);
		Assert.Equal("Hazard_Hit", p1.currentMove.moveName);
		Assert.Equal("hazard_laser", GameObject.Find("HazardPopup").GetComponent<UISprite>().spriteName);
		DismemberObject record = Find<TimelineManager>().GetDismemberObject();
		Assert.Equal(DismemberType.HazardHit, record.DismemberType);
		Assert.Equal(HazardIDS.Laser, record.HazardID);
		Assert.Equal(lost, record.Member);
		Assert.Equal(2, record.TimelineAction.PlayerNum);
		Assert.True(RunUntil(() => !p1.myPhysicsScript.freeze, 60), "released");
	}

	// The other stages at the GUTS preset's hazard level: on LastResort player 1 at the lever sets the rolling saw off with E
	// (P1Button4 of the input settings) and it strikes player 2; on Goryland the swinging Viking boat strikes player 1 by it;
	// on CrimsonStreet the shock ball warns, then strikes player 1 under it. Each strike takes a limb.
	[Fact]
	public void EachOtherStagesHazardsStrikeAFighterOneSetOffByItsKey()
	{
		var stages = new[] { Stages.LastResort, Stages.Goryland, Stages.CrimsonStreet };
		var strikes = new[] { "Saw2 p2", "Viking p1", "ShockBall p1" };
		float[] spots = { -6, -9, 0 };
		for (int i = 0; i < stages.Length; i++)
		{
			EngineLoop.Reset();
			SceneTable.Register();
			StartFight(HazardLevel.Hard, HostInterventionLevel.None, stage: stages[i]);
			var events = new List<string>();
			ufe.OnHazardPrepare += (hazard, time) => events.Add("prepare " + hazard.hazardInfo.hazardID);
			ufe.OnHazardConfirm += (id, player, hazard) => events.Add(id + " p" + player.playerNum);
			ufe.OnDismember += (player, member, debug) => events.Add("limb p" + player.playerNum);
			Fight();
			WalkTo(spots[i]);
			if (i == 0) Input.PressKey(KeyCode.E);

			Assert.True(RunUntil(() => events.Contains(strikes[i]), 60 * 8), stages[i] + " " + string.Join(", ", events));
			Assert.Equal(strikes[i], events.First(e => !e.StartsWith("prepare")));
			Assert.Equal("limb " + strikes[i].Split(' ')[1], events[events.IndexOf(strikes[i]) + 1]);
			if (stages[i] == Stages.CrimsonStreet) Assert.InRange(events.IndexOf("prepare ShockBall"), 0, events.IndexOf(strikes[i]));
		}
	}

	// Host level Medium: the host warns that blocking goes; after the warning time it goes, and later the host spawns
	// the stage's hidden fire. Each warning shows the host with its text, cheers both crowds and is kept in the timeline.
	[Fact]
	public void TheHostStepsInWithTheInterventionOfTheChosenLevel()
	{
		StartFight(HazardLevel.Medium, HostInterventionLevel.Medium);
		var warnings = new List<HostInterventionType>();
		var cheers = new List<int>();
		Find<HostInterventionManager>().OnSetup += script => script.OnWarning += warnings.Add;
		ufe.OnCheer += (type, player) => cheers.Add(player);
		Fight();
		GameObject fire = GameObject.Find("FireCenter");
		Assert.Null(fire);

		Assert.True(RunUntil(() => warnings.Count > 0, 60 * 8), "line 134");
		Assert.Equal(HostInterventionType.DeactivateBlock, warnings[0]);
		Assert.Equal(new[] { 1, 2 }, cheers);
		EngineLoop.Run(70);
		Assert.Equal("No Blocking", Text("Host/Text"));
		Assert.False(ufe.deactivateBlock);
		Assert.True(RunUntil(() => ufe.deactivateBlock, 60 * 9), "line 140");

		Assert.True(RunUntil(() => GameObject.Find("FireCenter") != null, 60 * 20), "line 142");
		Assert.Equal(HostInterventionType.SpawnHazards, warnings[1]);
		Assert.Equal(new[] { HostInterventionType.DeactivateBlock, HostInterventionType.SpawnHazards },
			Find<TimelineManager>().GetHostInterQueue().Select(h => h.HostInterventionType).ToArray());
	}

	// In a match of three rounds, the second round has the gameplay UI's sound bank loaded and the host steps in again.
	[Fact]
	public void TheSecondRoundKeepsTheGameplaySoundsAndTheHost()
	{
		StartFight(HazardLevel.None, HostInterventionLevel.Medium);
		var warnings = new List<HostInterventionType>();
		Find<HostInterventionManager>().OnSetup += script => script.OnWarning += warnings.Add;
		int round = 0;
		ufe.OnRoundBegins += r => round = r;
		Fight();
		UFE.config.roundOptions.totalRounds = 3;
		p2.myInfo.currentLifePoints = 60;
		Input.SetKey(KeyCode.D, true);
		for (int i = 0; i < 100 && round < 2; i++)
		{
			Input.PressKey(KeyCode.T);
			EngineLoop.Run(30);
		}
		Input.SetKey(KeyCode.D, false);
		Assert.Equal(2, round);
		Assert.Equal(new[] { HostInterventionType.DeactivateBlock }, warnings.ToArray());
		Assert.True(AkBankManager.loadedBanks.ContainsKey("ui_gameplay"));
		Assert.True(RunUntil(() => warnings.Count > 1, 60 * 30), "round 2");
	}

	// Two hazards the host spawns at the same time both come on after the warning.
	[Fact]
	public void TheHostSpawnsEachHazardDueAtTheSameTime()
	{
		StartFight(HazardLevel.Medium, HostInterventionLevel.Medium);
		GameObject second = new GameObject("SecondFire");
		second.SetActive(false);
		Find<HostInterventionManager>().OnSetup += script => script.hazardsToSpawn = new[] { script.hazardsToSpawn[0],
			new HostInterventionScript.HazardToSpawnAfterTime { hazard = second, hazardSpawnTime = script.hazardsToSpawn[0].hazardSpawnTime } };
		Fight();
		Assert.True(RunUntil(() => second.activeSelf, 60 * 30), "second");
		Assert.NotNull(GameObject.Find("FireCenter"));
	}

	// The fan by player 1's corner, out of the laser's reach, is grabbed (Y with H: the Y and B buttons) for a U point,
	// follows the hand, is thrown at player 2 and hits; it is gone from the usable objects until its respawn time brings it back.
	[Fact]
	public void AFanWithinReachIsGrabbedThrownAndHitsTheOpponent()
	{
		StartFight(HazardLevel.Easy, HostInterventionLevel.None);
		var shown = new List<string>();
		ufe.OnGrabObject += (type, delay) => shown.Add("grab " + type);
		ufe.OnLaunchObject += (type, delay) => shown.Add("launch " + type);
		ufe.OnHit += (box, move, player) => shown.Add("hit by " + move.moveName);
		Fight();
		UsableObject fan = ufe.usableObjects[0];
		WalkTo(fan.transform.position.x - 0.6f);
		EngineLoop.Run(10);
		float uPoints = p1.myInfo.currentUPoint, life = p2.myInfo.currentLifePoints;

		Input.PressKey(KeyCode.Y);
		Input.PressKey(KeyCode.H);
		RunUntil(() => shown.Count >= 2, 10);
		Assert.Equal(new[] { "grab people", "launch people" }, shown);
		Assert.Equal(p1.GetCharacterVisual().handRight, fan.usableObject.transform.parent);
		// The throw switches on the fighter's effect of the object in hand until it lets go.
		Assert.NotNull(GameObject.Find("AFX_Projectile_Usable_Man"));
		Assert.Empty(ufe.usableObjects);
		Assert.Equal(uPoints - 1, p1.myInfo.currentUPoint);
		Assert.True(RunUntil(() => shown.Contains("hit by Jack_ThrowObject"), 60), "line 172");
		Assert.Equal(life - 80, p2.myInfo.currentLifePoints);
		Assert.False(fan.usableObject.activeSelf);
		Assert.Null(GameObject.Find("AFX_Projectile_Usable_Man"));

		Assert.True(RunUntil(() => ufe.usableObjects.Contains(fan), 60 * 13), "line 176");
		Assert.True(fan.usableObject.activeSelf);
		Assert.Equal(2, fan.usageLimit);
	}

	// A limb the laser takes lands on the stage; player 1 walks to it and heals it (T with H, three U points). The timeline
	// keeps the dismember and the heal; the crowd of the other fighter cheers the dismember.
	[Fact]
	public void ALimbTheHazardTakesIsHealedAndTheMatchKeepsBoth()
	{
		StartFight(HazardLevel.Easy, HostInterventionLevel.None);
		Members lost = Members.None, healed = Members.None;
		ufe.OnDismember += (player, member, debug) => { if (lost == Members.None) lost = member; };
		ufe.OnHeal += (player, member, debug) => healed = member;
		Fight();
		Assert.True(RunUntil(() => lost != Members.None, 60 * 10), "line 191");
		Assert.Contains("CheerGood", GameObject.Find("P2Fans").GetComponent<Animator>().hostState);
		EngineLoop.Run(90);
		MemberObject limb = ufe.activateLimbs[0];
		Assert.Equal(lost, limb.memberType);
		WalkTo(limb.targetPosition.x);
		EngineLoop.Run(10);
		Input.PressKey(KeyCode.T);
		Input.PressKey(KeyCode.H);
		Assert.True(RunUntil(() => healed != Members.None, 120), "line 202");

		Assert.Equal(lost, healed);
		Assert.True(p1.HasLimb(lost));
		TimelineManager timeline = Find<TimelineManager>();
		Assert.Equal(new[] { TimelineManager.ActionType.DismemberAction, TimelineManager.ActionType.HealAction }, timeline.GetActionList().Take(2).ToArray());
		HealObject heal = timeline.GetHealObject();
		Assert.Equal(lost, heal.Member);
		Assert.Equal(Characters.Jack, heal.CharacterID);
	}

	// Tweets from the Twitter tables come 20 s into the round on the HUD's tweet bar; when the round ends (player 1 ahead
	// at time over), the news crawl opens with headlines of the news table.
	[Fact]
	public void TweetsComeOnTheShowsClockAndTheNewsCrawlFollowsTheRound()
	{
		StartFight(HazardLevel.None, HostInterventionLevel.None);
		var tweets = new List<TwitterObject>();
		int roundStart = 0, tweeted = 0;
		ufe.OnRoundBegins += round => roundStart = Time.frameCount;
		ufe.OnTwitterShow += tweet =>
		{
			tweets.Add(new TwitterObject { authorText = tweet.authorText, ContentText = tweet.ContentText });
			tweeted = Time.frameCount;
		};
		Fight();
		Assert.True(GameObject.Find("StartFeedback") != null);
		Assert.True(RunUntil(() => tweets.Count > 0, 60 * 21), "line 229");
		Assert.InRange(tweeted - roundStart, 60 * 20, 60 * 20 + 2);
		Assert.Contains(Google2u.Twitter_enUS.Instance.Rows, r => r._TEXT == tweets[0].ContentText);
		Assert.Equal(tweets[0].authorText, Text("Twitter/Author"));
		Assert.Equal(tweets[0].ContentText, Text("Twitter/Mask/Content"));

		WalkTo(p2.transform.position.x - 1.2f);
		Input.PressKey(KeyCode.T);
		Assert.True(RunUntil(() => p2.myInfo.currentLifePoints < p2.myInfo.lifePoints, 30), "punch");
		Assert.True(RunUntil(() => ufe.GetIntTimer() == 0, 60 * 45), "time over");
		Assert.True(RunUntil(() => GameObject.Find("News") != null && Text("News/Mask/Content").Length > 0, 60 * 6), "line 236");
		string crawl = Text("News/Mask/Content");
		Assert.StartsWith("     [GUTS NEWS]     ", crawl);
		foreach (string headline in crawl.Split(new[] { "     [GUTS NEWS]     " }, StringSplitOptions.RemoveEmptyEntries))
			Assert.Contains(Google2u.News_enUS.Instance.Rows, r => r._News == headline);
	}

	// The music's parts light the stage from their MIDI notes. The first part starts, the music calms down at once (no
	// hit yet) and the laser's first strike brings the first part back: the floor glows with its note's velocity on each
	// beat (120 BPM) and goes dark half a beat later, in the part's colour, and the tower turns at normal speed. The
	// second limb lost moves the music through its transition to the second part: its colour, notes and a faster tower.
	[Fact]
	public void TheVipGigLightsFollowTheMidiNotesOfTheMusicPart()
	{
		StartFight(HazardLevel.Easy, HostInterventionLevel.None);
		var states = new List<MusicStates>();
		Assert.Single(UnityEngine.Object.FindObjectsOfType<AudioFightGameplay>());
		Find<AudioFightGameplay>().OnStateChange += states.Add;
		Material floor = GameObject.Find("Lights/Floor").GetComponent<MeshRenderer>().sharedMaterial;
		VipGigSyncFX fx = Find<VipGigSyncFX>();
		AudioReadMIDI midi = Find<AudioReadMIDI>();
		Assert.True(RunUntil(() => states.Contains(MusicStates.calm), 60 * 5), "calm");
		Assert.Equal(new[] { MusicStates.intro, MusicStates.part_01, MusicStates.part_01, MusicStates.calm }, states.ToArray());
		Assert.True(RunUntil(() => states.Last() == MusicStates.part_01, 60 * 10), "first part again");
		Assert.Equal("part_01", AkSoundEngine.states["music_gameplay_system"]);
		Assert.Contains("normal", GameObject.Find("Tower").GetComponent<Animator>().hostState);
		Assert.Equal(fx.color01, floor.GetColor("_ColorEmission_Base"));
		int beat = midi.GetList(MusicStates.part_01).First(n => n.note == "n=12").velocityStart;
		EngineLoop.Run(8);
		Assert.Equal(beat, Emission(floor));
		EngineLoop.Run(16);
		Assert.Equal(0, Emission(floor));
		EngineLoop.Run(14);
		Assert.Equal(beat, Emission(floor));

		Assert.True(RunUntil(() => states.Contains(MusicStates.part_02), 60 * 10), "second part");
		Assert.Equal(new[] { MusicStates.transition01, MusicStates.part_02 }, states.Skip(states.Count - 2).ToArray());
		Assert.Contains("accelerated", GameObject.Find("Tower").GetComponent<Animator>().hostState);
		Assert.Equal(fx.color02, floor.GetColor("_ColorEmission_Base"));
		EngineLoop.Run(8);
		Assert.Equal(midi.GetList(MusicStates.part_02).First(n => n.note == "n=12").velocityStart, Emission(floor));
	}

	// The glow the sync component gives the light's material (the engine keeps material values to itself).
	static float Emission(Material material)
	{
		var floats = (Dictionary<string, float>)typeof(Material).GetField("floats", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(material);
		return floats["_EmissionIntensity"];
	}

	// One Hit: the host stays away, every hit takes a limb and the U points stay full. Chaos: the guts bar fills and a
	// U point comes every ten seconds.
	[Fact]
	public void SpecialModesRunOneHitAndChaos()
	{
		Singleton<FlowControl>.instance.specialMode = SpecialModes.OneHitDismember;
		StartFight(HazardLevel.None, HostInterventionLevel.Hard);
		Fight();
		Assert.False(Find<HostInterventionManager>() != null);
		Assert.True(ufe.oneHitDismember);
		EngineLoop.Run(2);
		Assert.Equal(p1.myInfo.uPointSlots, p1.myInfo.currentUPoint);

		EngineLoop.Reset();
		SceneTable.Register();
		Singleton<FlowControl>.instance.specialMode = SpecialModes.FullChaos;
		StartFight(HazardLevel.None, HostInterventionLevel.None);
		Fight();
		Assert.False(ufe.oneHitDismember);
		float uPoints = p2.myInfo.currentUPoint;
		Assert.True(RunUntil(() => p2.myInfo.currentGaugePoints == p2.myInfo.maxGaugePoints, 60 * 11), "line 295");
		Assert.True(p2.myInfo.currentUPoint > uPoints);
	}

	// The GUTS preset's night and storm: the stage's clock is set to its night step and the dust storm builds up.
	[Fact]
	public void TheStagesTimeAndWeatherFollowThePreset()
	{
		Singleton<FlowControl>.instance.stageVisualTime = StageVisualTime.Night;
		Singleton<FlowControl>.instance.stageVisualWeather = StageVisualWeather.Storm;
		StartFight(HazardLevel.None, HostInterventionLevel.None);
		EngineLoop.Run(2);
		RealTimeCycleManager sky = Find<RealTimeCycleManager>();
		Assert.Equal(sky.timeInfoSteps[0].time, sky.time, 1);
		Assert.True(GameObject.Find("Sky/Dust/Wind") != null);
		EngineLoop.Run(60 * 4);
		Assert.InRange(GameObject.Find("Sky/Dust/Wind").GetComponent<ParticleSystem>().emission.rate, 3 * 30, 3 * 31);

		// Fast-forwarded to the morning step, the clock gets there, then runs on at its own pace.
		sky.SetInterpolation(0, 1, 0);
		Assert.True(RunUntil(() => sky.time >= sky.timeInfoSteps[1].time, 60 * 10));
		EngineLoop.Run(10);
		float morning = sky.time;
		EngineLoop.Run(60);
		Assert.InRange(sky.time - morning, 0.01f, 0.1f);
	}

	// Rain at night: at 2 o'clock, an hour the day's light leaves as the night set it, the clouds build up and then (4, the
	// clear sky) go without dimming the sun.
	[Fact]
	public void TheRainAtNightLeavesTheSunAsTheNightSetIt()
	{
		Singleton<FlowControl>.instance.stageVisualTime = StageVisualTime.Night;
		Singleton<FlowControl>.instance.stageVisualWeather = StageVisualWeather.Rain;
		StartFight(HazardLevel.None, HostInterventionLevel.None);
		EngineLoop.Run(2);
		Light sun = GameObject.Find("Sky/Sun").GetComponent<Light>();
		float night = sun.intensity;
		EngineLoop.Run(60 * 5);
		Assert.True(GameObject.Find("Sky/Rain/Drops") != null);
		Assert.Equal(night, sun.intensity);
		Input.PressKey(KeyCode.Alpha4);
		EngineLoop.Run(60 * 5);
		Assert.Equal(night, sun.intensity);
	}

	// The VIPGig fight is a stage like the others under its show: Return pauses and resumes it, and a knock-out ends the
	// match on the studio, which pays the stage's award.
	[Fact]
	public void TheShowPausesAndEndsOnTheStudioWithTheStagesAward()
	{
		StartFight(HazardLevel.None, HostInterventionLevel.None);
		Fight();
		Input.PressKey(KeyCode.Return);
		EngineLoop.Run(30);
		Assert.True(ufe.isPaused());
		Input.PressKey(KeyCode.Return);
		EngineLoop.Run(30);
		Assert.False(ufe.isPaused());

		GutsCharacterInfo winner = null;
		ufe.OnGameEnds += (w, l) => winner = w;
		Input.SetKey(KeyCode.D, true);
		for (int i = 0; i < 200 && winner == null; i++)
		{
			Input.PressKey(KeyCode.T);
			EngineLoop.Run(20);
		}
		Input.SetKey(KeyCode.D, false);
		Assert.Equal(1, winner?.playerNum);
		Assert.True(RunUntil(() => Text("P1Info/FansMatch") != "", 900));
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<UI_AwardItem>(), a => a.titleLabel.text == "Win at VIP Gig");
	}
}
