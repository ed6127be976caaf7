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
}
