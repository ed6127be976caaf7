// The Player's scene table: scene files are not written, so each scene names the game's root scripts it carries (stubs/Player/Scenes).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public static class SceneTable
{
	// Scene names by build index, as in src/Resources/Scenes/SceneNamesInfo.json; Intro is scene 0.
	static readonly string[] buildOrder = { "Intro", "MainMenu", "Loading", "StoryModeFlow", "HowToPlay", "Extras", "Credits",
		"LastResort", "TroningStage", "TutorialStage", "Goryland", "VIPGig", "CrimsonStreet" };

	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
	{
		{ "Credits", CreditsScene.Build },
		{ "CrimsonStreet", () => VIPGigScene.Host(StageScene.Build("CrimsonStreet", stagePrefab: "Stages/CrimsonStreet/CrimsonStreet")) },
		{ "Extras", ExtrasScene.Build },
		{ "Goryland", () => VIPGigScene.Host(StageScene.Build("Goryland", stagePrefab: "Stages/Goryland/Goryland")) },
		{ "Intro", IntroScene.Build },
		{ "LastResort", () => VIPGigScene.Host(StageScene.Build("LastResort", stagePrefab: "Stages/LastResort/LastResort")) },
		{ "LightRoom", LightRoomScene.Build },
		{ "Loading", LoadingScene.Build },
		{ "MainMenu", MainMenuScene.Build },
		{ "StoryModeFlow", StoryModeFlowScene.Build },
		{ "TroningStage", () => StageScene.Build("TroningStage", "Pool_TroningStage", 14, null, GameMode.TrainingRoom) },
		{ "TutorialStage", TutorialStageScene.Build },
		{ "VIPGig", VIPGigScene.Build },
	};

	public static void Register()
	{
		SceneManager.buildScenes.Clear();
		SceneManager.buildScenes.AddRange(buildOrder);
		SceneManager.sceneBuilder = name =>
		{
			Action build;
			if (builders.TryGetValue(name, out build)) build();
		};
	}

	// `--scene NAME`: the editor's Play on an open scene. A scene outside the build list (the light room) joins the list's
	// end first, since the SceneManager loads only the scenes the list holds.
	public static void Open(string name)
	{
		if (builders.ContainsKey(name) && !SceneManager.buildScenes.Contains(name)) SceneManager.buildScenes.Add(name);
		SceneManager.LoadScene(name);
	}
}
