// The TroningStage scene (training): the fight engine on the training stage with its intro flow, TrainingManager and
// its dummy behaviours, the fight HUD, the pause menu with the practice options (PraticeManager and its rows), and the
// debug tools.
using UnityEngine;
using static SceneParts;

public static class TroningStageScene
{
	// The practice rows in index order (PraticeManager walks them as 9, 0, 1-4, 10, 5-8).
	static readonly PraticeOptions[] rows = { PraticeOptions.DummySettings, PraticeOptions.DummyHasLeftLeg, PraticeOptions.DummyHasRightLeg,
		PraticeOptions.DummyHasLeftArm, PraticeOptions.DummyHasRightArm, PraticeOptions.PlayerHasLeftLeg, PraticeOptions.PlayerHasRightLeg,
		PraticeOptions.PlayerHasLeftArm, PraticeOptions.PlayerHasRightArm, PraticeOptions.ResetPlayer2, PraticeOptions.ResetPlayer1 };

	public static void Build()
	{
		StageScene.Engine("TroningStage", 14, GameMode.TrainingRoom);
		Add<StageManager>("StageManager").poolPrefabName = "Pool_TroningStage";
		HazardsManager hazards = Add<HazardsManager>("HazardsManager");
		hazards.easyHazards = Obj("EasyHazards", hazards.transform, false);
		hazards.mediumHazards = Obj("MediumHazards", hazards.transform, false);
		hazards.hardHazards = Obj("HardHazards", hazards.transform, false);
		Add<CameraPathManager>("CameraPathManager").cameraPaths = new GameObject[0];
		GameObject camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<EZCameraShake.CameraShaker>();
		camera.AddComponent<CameraControl>().lensAberrations = camera.AddComponent<UnityStandardAssets.CinematicEffects.LensAberrations>();

		StartGameManager startGame = Add<StartGameManager>("StartGameManager");
		startGame.vignetteTime = 1;
		startGame.introP1Time = 1;
		startGame.introP2Time = 1;
		startGame.stageIntroTimeBetweenCameras = 1;
		startGame.stageIntroCameraPathIds = new[] { "TroningStage_Intro" };
		startGame.hostCameraTarget = Obj("HostCameraTarget").transform;

		TrainingManager training = Add<TrainingManager>("TrainingManager");
		training.trainingInfoStand = Dummy("Stand");
		training.trainingInfoDefend = Dummy("Defend");
		training.trainingInfoJump = Dummy("Jump");
		training.trainingInfoCrouch = Dummy("Crouch");
		training.trainingInfoIA = Dummy("CPU");

		GameObject debugRoot = Obj("Debug", null, false);
		DebugManager debug = debugRoot.AddComponent<DebugManager>();
		debug.debug = Obj("DebugActions", debugRoot.transform, false);
		debug.debug.AddComponent<DebugActions>();
		debug.debugTraining = Obj("TrainingDebug", debugRoot.transform, false);
		TrainingDebug trainingDebug = debug.debugTraining.AddComponent<TrainingDebug>();
		trainingDebug.trainingInfoIdle = training.trainingInfoStand;
		trainingDebug.trainingInfoJump = training.trainingInfoJump;
		trainingDebug.trainingInfoBlock = training.trainingInfoDefend;
		trainingDebug.trainingInfoIA = training.trainingInfoIA;
		debugRoot.SetActive(true);

		StageScene.BuildHud();
		BuildPause();
	}

	static AIInfo Dummy(string behaviour)
	{
		return Resources.Load<AIInfo>("Training/Dummy_" + behaviour);
	}

	// The pause menu with its items in MenuSelectables order (the practice options first), and the practice screen.
	static void BuildPause()
	{
		GameObject root = Obj("Pause");
		PauseManager pause = root.AddComponent<PauseManager>();
		pause.pausePanelGO = Obj("PausePanel", root.transform);
		pause.grid = Add<UIGrid>("Menu", pause.pausePanelGO.transform);
		MenuSelectables[] items = { MenuSelectables.Pratice, MenuSelectables.Resume, MenuSelectables.Retry, MenuSelectables.MoveList,
			MenuSelectables.ButtonConfig, MenuSelectables.GeneralSettings, MenuSelectables.CharacterChange, MenuSelectables.StageChange,
			MenuSelectables.Menu };
		pause.menuItems = new UI_PauseMenuItem[items.Length];
		for (int i = 0; i < items.Length; i++)
		{
			pause.menuItems[i] = Add<UI_PauseMenuItem>(items[i].ToString(), pause.grid.transform);
			pause.menuItems[i].itemType = items[i];
			Label("Label", pause.menuItems[i].transform, items[i].ToString());
		}
		pause.middleHovers = new[] { Obj("Hover", pause.pausePanelGO.transform) };
		pause.howToPlayContainer = Obj("HowToPlay", root.transform, false);

		GameObject practice = Obj("Practice", root.transform, false);
		PraticeManager praticeManager = practice.AddComponent<PraticeManager>();
		praticeManager.praticeOptions = rows;
		praticeManager.dummyStates = new[] { DummyStates.Stand, DummyStates.Defend, DummyStates.Jump, DummyStates.Crouch, DummyStates.CPU };
		UI_PraticeManager screen = practice.AddComponent<UI_PraticeManager>();
		screen.itens = new UI_PraticeItem[rows.Length];
		for (int i = 0; i < rows.Length; i++)
		{
			screen.itens[i] = Add<UI_PraticeItem>(rows[i].ToString(), practice.transform);
			screen.itens[i].gameObject.AddComponent<Animator>();
			Label("Name", screen.itens[i].transform, rows[i].ToString());
			screen.itens[i].valueLabel = Label("Value", screen.itens[i].transform);
		}
		practice.SetActive(true);
	}
}
