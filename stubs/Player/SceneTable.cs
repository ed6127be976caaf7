// The Player's scene table: scene files are not written, so each scene names the game's root scripts it carries.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class SceneTable
{
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
	{
		{ "Intro", () => { } },
		{ "MainMenu", () => { } },
		{ "Loading", () => { } },
		{ "StoryModeFlow", () => { } },
		{ "HowToPlay", () => { } },
		{ "Extras", () => { } },
		{ "Credits", () => { } },
		{ "LastResort", () => { } },
		{ "TroningStage", () => { } },
		{ "TutorialStage", () => { } },
		{ "Goryland", () => { } },
		{ "VIPGig", () => { } },
		{ "CrimsonStreet", () => { } },
	};

	public static void Register()
	{
		SceneManager.buildScenes.Clear();
		SceneManager.buildScenes.AddRange(scenes.Keys);
		SceneManager.sceneBuilder = name =>
		{
			Action build;
			if (scenes.TryGetValue(name, out build)) build();
		};
	}
}
