using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Story mode, the tutorial and training, each started as the game starts it and played through its manager.
public class StoryTests : EngineTest
{
	readonly List<string> exceptions = new List<string>();

	public StoryTests()
	{
		Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Exception) exceptions.Add(text + "\n" + stack); };
	}

	static FlowControl Flow { get { return Singleton<FlowControl>.instance; } }

	static void Press(KeyCode key, int frames)
	{
		Input.PressKey(key);
		EngineLoop.Run(frames);
	}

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

	[Fact]
	public void TutorialLessonWaitsForThePlayersHitWithOnlyItsTriggerFreeThenTheNextLessonStarts()
	{
		Join();
		Flow.tutorialSection = 8;
		Flow.subTutorialSection = 1;
		Flow.StartGameTutorial();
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

		// Player 1's GUTS move lands and ends the lesson; after its end and the loading the second lesson starts.
		ufe.FireHit(null, Resources.Load<MoveInfo>("Characters/Jack/Moves/Jack_GutsMove"), player.myInfo);
		EngineLoop.Run(130);
		Assert.Equal(2, Flow.subTutorialSection);
		EngineLoop.Run(200);
		Assert.False(Shown("SubTutorial_8_1"));
		Assert.True(Shown("SubTutorial_8_2"));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// A practice fight on the training stage, started as character select starts it.
	static UFE StartTraining()
	{
		Join();
		Flow.gameMode = GameModeType.SinglePlayer_Pratice;
		Flow.selectedCharP1 = Characters.Jack;
		Flow.selectedCharP2 = Characters.Jack;
		Flow.ChangeGameplayScene(Stages.TroningStage);
		Flow.StartGame();
		EngineLoop.Run(200);
		Assert.Equal("TroningStage", SceneManager.GetActiveScene().name);
		EngineLoop.Run(600);
		UFE ufe = Object.FindObjectOfType<UFE>();
		Assert.True(ufe.hasFightStarted);
		return ufe;
	}

	static string DummyInfo { get { return Object.FindObjectOfType<RuleBasedAI>().GetAIInformation().name; } }

	[Fact]
	public void TheDummyBehaviourPickedInThePracticeMenuTakesOverWhenTheFightResumes()
	{
		UFE ufe = StartTraining();
		Assert.Equal("Dummy_Stand", DummyInfo);
		Assert.True(Shown("TrainingDebug") && !Shown("DebugActions"));

		// Start pauses, A opens the practice options; down to the dummy's row, right twice: stand, defend, jump.
		Press(KeyCode.Return, 30);
		Assert.True(ufe.isPaused());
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
}
