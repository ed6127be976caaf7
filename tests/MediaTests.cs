using System.Collections.Generic;
using System.Linq;
using RogoDigital.Lipsync;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Audio, video, analytics, achievements, debug tools and the light room, each through its own classes.
public class MediaTests : EngineTest
{
	readonly List<string> log = new List<string>();
	readonly List<string> exceptions = new List<string>();

	public MediaTests()
	{
		Application.logMessageReceived += (text, stack, type) =>
		{
			log.Add(text);
			if (type == LogType.Exception) exceptions.Add(text + "\n" + stack);
		};
		AkSoundEngine.postedEvents.Clear();
		AkSoundEngine.eventActions.Clear();
		AkSoundEngine.states.Clear();
		AkBankManager.loadedBanks.Clear();
		GameAnalyticsSDK.GameAnalytics.events.Clear();
		SteamManager.SignOutForTest();
	}

	static bool Posted(string eventName)
	{
		return AkSoundEngine.postedEvents.Any(e => e.name == eventName);
	}

	[Fact]
	public void MenuAudioLoadsItsBanksPlaysTheThemeAndEndsTheJudgeLineWithItsLipSync()
	{
		var camera = new GameObject("UI Camera");
		camera.AddComponent<Animator>();
		var cameraManager = camera.AddComponent<UI_CameraManager>();
		cameraManager.lipManager = camera.AddComponent<LipSync>();
		cameraManager.lipDatas.Add(ScriptableObject.CreateInstance<LipSyncData>());
		var audio = new GameObject("Audio").AddComponent<AudioMenuManager>();
		Assert.True(AkBankManager.loadedBanks.ContainsKey("ui_menu") && AkBankManager.loadedBanks.ContainsKey("ui_menu_vo"));

		audio.StartMusicDelayed();
		Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Intro);
		Assert.True(cameraManager.lipManager.isPlaying);
		Assert.True(Posted("Play_judge_vo_narration_menu_commentary"));
		EngineLoop.Step();
		Assert.False(cameraManager.lipManager.isPlaying);

		EngineLoop.Run(170);
		Assert.False(Posted("Play_music_menu_theme"));
		EngineLoop.Run(10);
		Assert.True(Posted("Play_music_menu_theme") && Posted("Play_ui_menu_atmospheric_loop"));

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
	static StoryProgressionManager BuildStoryScene(out CutsceneManager cutscenes, out UnityEngine.UI.Text subtitle)
	{
		var cutsceneObject = new GameObject("Cutscenes");
		cutscenes = cutsceneObject.AddComponent<CutsceneManager>();
		cutscenes.movieController = new GameObject("Movie").AddComponent<CriManaMovieControllerForUI>();
		cutscenes.movieControllerNOISE = new GameObject("Noise").AddComponent<CriManaMovieControllerForUI>();

		var storyObject = new GameObject("StoryProgression");
		storyObject.SetActive(false);
		var story = storyObject.AddComponent<StoryProgressionManager>();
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
		return story;
	}

	static int RunUntil(System.Func<bool> condition, int maxFrames)
	{
		for (int frame = 1; frame <= maxFrames; frame++)
		{
			EngineLoop.Step();
			if (condition()) return frame;
		}
		return -1;
	}

	[Fact]
	public void TheStoryIntroMovieEndsThenTheJudgeNarratesAndTheFightLoads()
	{
		var flow = Singleton<FlowControl>.instance;
		flow.gameMode = GameModeType.SinglePlayer_StoryMode;
		flow.selectedCharP1 = Characters.Jack;
		flow.storyModeSection = 1;
		flow.storymodeVoiceOverID = "01";
		CutsceneManager cutscenes;
		UnityEngine.UI.Text subtitle;
		BuildStoryScene(out cutscenes, out subtitle);
		var movie = cutscenes.movieController.player;

		Assert.True(RunUntil(() => movie.status == CriMana.Player.Status.Playing, 120) > 0);
		Assert.True(Posted("Play_cs_char_jack_01") && AkBankManager.loadedBanks.ContainsKey("cs_char_jack_01"));
		Assert.True(RunUntil(() => movie.status == CriMana.Player.Status.PlayEnd, 4 * 60) > 0);
		Assert.False(Posted("Stop_cs_char_jack_01"));

		Assert.True(RunUntil(() => Posted("Stop_cs_char_jack_01"), 3 * 60) > 0);
		Assert.Equal(CriMana.Player.Status.Stop, movie.status);
		Assert.False(subtitle.gameObject.activeSelf);
		Assert.True(RunUntil(() => Posted("Play_judge_vo_narration_story_jack"), 70) > 0);
		Assert.Equal("judge_vo_narration_story_01_01", AkSoundEngine.switches.Values.Select(s => s.ContainsKey("judge_vo_narration_story_jack") ? s["judge_vo_narration_story_jack"] : null).First(v => v != null));
		Assert.True(AkBankManager.loadedBanks.ContainsKey("sm_vo_narration_story_jack"));

		Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "Loading", 3 * 60) > 0);
		Assert.Equal(Scenes.GamePlay, flow.currentScene);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}
}
