using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The start: scene 0 (Intro) through FlowControl, the Loading scene and the title screen to the main menu.
public class StartTests : EngineTest
{
	static Animator Settings { get { return Object.FindObjectOfType<UI_IntroWarnings>().settingsanim; } }

	// From Loading to the title screen, a key, then the main menu.
	static void PassTitleScreen()
	{
		EngineLoop.Run(300);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.NotNull(Object.FindObjectOfType<IntroManager>());
		Assert.Null(Object.FindObjectOfType<MainMenuManager>());
		Press(KeyCode.G, 150);
		Assert.Null(Object.FindObjectOfType<IntroManager>());
		Assert.NotNull(Object.FindObjectOfType<MainMenuManager>());
	}

	[Fact]
	public void FirstStartTakesSettingsIntroAndPromptToTheMainMenuAndTheNextStartSkipsSettings()
	{
		SceneManager.LoadScene(0);
		EngineLoop.Run(90);
		Assert.Equal("Intro", SceneManager.GetActiveScene().name);
		Assert.True(Settings.GetBool("SettingsOpen"));

		// Join with G, down twice to "done", confirm with G: the intro and vignette play, then the tutorial prompt.
		Press(KeyCode.G, 30);
		Press(KeyCode.S, 5);
		Press(KeyCode.S, 5);
		Press(KeyCode.G, 1000);
		Assert.True(Settings.GetBool("Tutorial"));
		Press(KeyCode.H, 10);
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		PassTitleScreen();
		Assert.True(File.Exists(Path.Combine(dataPath, "gutsData.dat")));

		// A restart reads the save: no settings screen, the intro starts at once.
		EngineLoop.Reset();
		SceneTable.Register();
		SceneManager.LoadScene(0);
		EngineLoop.Run(150);
		Assert.True(Singleton<FlowControl>.instance.GetUnlockableData("ulk_FirstTimePlayed"));
		Assert.False(Settings.GetBool("SettingsOpen"));
		Assert.Equal(CriMana.Player.Status.Playing, Object.FindObjectOfType<CriManaMovieMaterial>().player.status);
	}

	[Fact]
	public void ReturningPlayerGoesFromTheIntroToTheMenuWithoutAPrompt()
	{
		Singleton<FlowControl>.instance.SetUnlockableData("ulk_FirstTimePlayed", true);
		EngineLoop.Reset();
		SceneTable.Register();

		// The intro and the vignette take 15 s (a key joins player 1 meanwhile); then the Loading scene comes with no prompt.
		SceneManager.LoadScene(0);
		EngineLoop.Run(30);
		Press(KeyCode.G, 850);
		Assert.False(Settings.GetBool("SettingsOpen"));
		EngineLoop.Run(40);
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		PassTitleScreen();
	}
}
