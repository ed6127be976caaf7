using System;
using System.IO;
using InControl;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine with its own save folder (also the folder the Players on this machine share
// their matches, rooms and back end in), as a fresh start of the game would. Random is seeded, so the CPU's choices
// (and a fight against it) repeat from run to run.
public abstract class EngineTest : IDisposable
{
	protected readonly string dataPath;

	protected EngineTest()
	{
		dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dataPath);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataPath);
		Environment.SetEnvironmentVariable("MATCHMAKING_PATH", dataPath);
		Debug.logToConsole = false;
		EngineLoop.Reset();
		SceneTable.Register();
		UnityEngine.Random.InitState(0);
	}

	// A key pressed for one frame, then the frames to run.
	protected static void Press(KeyCode key, int frames)
	{
		Input.PressKey(key);
		EngineLoop.Run(frames);
	}

	// A pad's control pressed for one frame, then the frames to run.
	protected static void PressPad(InputDevice pad, InputControlType control, int frames)
	{
		pad.GetControl(control).UpdateWithState(true);
		EngineLoop.Step();
		pad.GetControl(control).UpdateWithState(false);
		EngineLoop.Run(frames);
	}

	// Runs frames until the condition holds; whether it held within maxFrames.
	protected static bool RunUntil(Func<bool> condition, int maxFrames)
	{
		for (int i = 0; i < maxFrames && !condition(); i++)
			EngineLoop.Step();
		return condition();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		try { Directory.Delete(dataPath, true); } catch (IOException) { }
	}
}
