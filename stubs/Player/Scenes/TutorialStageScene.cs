// The TutorialStage scene: the fight engine on the tutorial stage and TutorialManager, which runs the lessons itself (no
// intro flow: it casts the round), with its lesson objects and groups, checkpoints, prompt animators and audio.
using System.Reflection;
using UnityEngine;
using static SceneParts;

public static class TutorialStageScene
{
	// Lessons per tutorial (tutorialGroups is indexed by tutorial number - 1): 1 movement, 7 advanced, 8 GUTS moves.
	static readonly int[] lessonCounts = { 12, 0, 0, 0, 0, 0, 6, 5 };
	// Tutorial 1's lessons that are won by reaching a checkpoint.
	static readonly int[] checkpointLessons = { 1, 2, 5, 6, 8, 9, 10, 11 };

	public static void Build()
	{
		UFE ufe = Add<UFE>("UFE");
		ufe.UFE_Config = Resources.Load<GlobalInfo>("UFE/GlobalInfo");
		ufe.currentStage = new StageInfo { SceneName = "TutorialStage", groundFriction = 100, leftBoundary = -14, rightBoundary = 14 };
		Add<StageManager>("StageManager").poolPrefabName = "Pool_TutorialStage";
		Add<CameraPathManager>("CameraPathManager").cameraPaths = new GameObject[0];
		GameObject camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<EZCameraShake.CameraShaker>();
		CameraControl cameraControl = camera.AddComponent<CameraControl>();
		cameraControl.lensAberrations = camera.AddComponent<UnityStandardAssets.CinematicEffects.LensAberrations>();

		GameObject root = Obj("Tutorial", null, false);
		TutorialManager tutorial = root.AddComponent<TutorialManager>();
		tutorial.tutorialStartTime = 3;
		tutorial.subTutorialStartTime = 2;
		tutorial.loadingTime = 1;
		tutorial.subTutorialEndTime = 2;
		tutorial.tutorialEndTime = 3;
		Inspector(tutorial, "cameraControl", cameraControl);
		// The fight HUD, which the lessons hide.
		Inspector(tutorial, "battleNGUI", StageScene.BuildHud());
		Inspector(tutorial, "aiInfoIdle", Resources.Load<AIInfo>("Training/Dummy_Stand"));
		// The prompts of tutorial 8 and of tutorial 7, shown by the manager for its tutorial.
		Inspector(tutorial, "tutorialAnimator", Add<Animator>("BasicPrompts", root.transform, false));
		Inspector(tutorial, "tutorialAdvancedAnimator", Add<Animator>("AdvancedPrompts", root.transform, false));
		Inspector(tutorial, "pauseAnimator", Anim("Pause", root.transform));

		// Each tutorial's object, and one group per lesson holding the lesson's text (its G2U row key) and checkpoints.
		tutorial.tutorialObjects = new GameObject[lessonCounts.Length];
		tutorial.tutorialGroups = new TutorialManager.TutorialGroup[lessonCounts.Length];
		for (int t = 0; t < lessonCounts.Length; t++)
		{
			tutorial.tutorialGroups[t] = new TutorialManager.TutorialGroup { subTutorialGroups = new GameObject[lessonCounts[t]] };
			if (lessonCounts[t] == 0) continue;
			tutorial.tutorialObjects[t] = Obj("Tutorial_" + (t + 1), root.transform, false);
			for (int l = 0; l < lessonCounts[t]; l++)
			{
				string key = "SubTutorial_" + (t + 1) + "_" + (l + 1);
				GameObject group = Obj(key, tutorial.tutorialObjects[t].transform, false);
				Label("Text", group.transform, key);
				if (t == 0 && System.Array.IndexOf(checkpointLessons, l + 1) >= 0) Checkpoint(group.transform, l + 1, l % 2 == 0 ? 4 : -4);
				tutorial.tutorialGroups[t].subTutorialGroups[l] = group;
			}
		}

		// The opponent's attacks to crouch under (1_4) and to be knocked down by (1_12); the dashes of 1_8 and 1_9.
		MoveInfo punch = Resources.Load<MoveInfo>("Characters/Jack/Moves/Jack_Punch");
		MoveInfo sweep = Resources.Load<MoveInfo>("Characters/Jack/Moves/Jack_Sweep");
		tutorial.subTutorialMoves = new[] {
			new TutorialManager.SubTutorialMove { subTutorial = "1_4", opMoves = new[] { punch }, playerMoves = new MoveInfo[0] },
			new TutorialManager.SubTutorialMove { subTutorial = "1_8", opMoves = new MoveInfo[0], playerMoves = new MoveInfo[0] },
			new TutorialManager.SubTutorialMove { subTutorial = "1_9", opMoves = new MoveInfo[0], playerMoves = new MoveInfo[0] },
			new TutorialManager.SubTutorialMove { subTutorial = "1_12", opMoves = new[] { sweep }, playerMoves = new MoveInfo[0] } };

		root.AddComponent<AudioTutorial>();
		root.SetActive(true);
	}

	// A checkpoint ahead of the fighter: reached when player 1's body touches its box.
	static void Checkpoint(Transform group, int lesson, float x)
	{
		TutorialCheckpoint checkpoint = Add<TutorialCheckpoint>("Checkpoint", group);
		checkpoint.transform.position = new Vector3(x, 0, 0);
		checkpoint.subTutorialSection = lesson;
		checkpoint.hurtBoxHeight = 1;
		checkpoint.hurtBoxLength = 3;
		checkpoint.visualObject = Obj("Marker", checkpoint.transform);
	}

	// Sets a field the inspector would set ([SerializeField] private ones included).
	static void Inspector(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}
}
