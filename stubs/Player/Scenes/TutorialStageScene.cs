// The TutorialStage scene: the fight engine on the tutorial stage and TutorialManager, which runs the lessons itself (no
// intro flow: it casts the round), with its lesson objects and groups, checkpoints, prompt animators and audio; a fan to
// throw in lesson 7_4 and a fire to knock the opponent into in 8_5; the stage's audio (the tutorial plays its own music).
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
		StageScene.Engine("TutorialStage", 14, GameMode.TrainingRoom);
		Add<StageManager>("StageManager").poolPrefabName = "Pool_VIPGig";
		StageScene.Ground();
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

		Fan(tutorial.tutorialGroups[6].subTutorialGroups[3].transform);
		Fire(tutorial.tutorialGroups[7].subTutorialGroups[4].transform);
		root.AddComponent<AudioTutorial>();
		StageScene.Audio("TutorialStage", null, true);
		root.SetActive(true);
		// The awards of the tutorial's end and of its fight.
		StageScene.Achievements(Obj("Achievements"));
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

	// A fan beside player 1's start, as VIPGig's (its pool holds the fan's projectiles); it starts itself in the tutorial.
	static void Fan(Transform group)
	{
		UsableObject fan = Add<UsableObject>("Fan", group);
		fan.transform.position = new Vector3(-3, 0, 0);
		fan.usableObject = Obj("Body", fan.transform);
		fan.usableMeshes = new Renderer[0];
		fan.projectileName = "Projectile_Usable_Man";
		fan.projectileCollisionName = "Projectile_Collision_Man";
		fan.distanceToUse = 1.5f;
		fan.usageLimit = 3;
	}

	// A fire behind the opponent's start that takes a limb from whoever stands in it, and kills one with none left.
	static void Fire(Transform group)
	{
		HazardScript fire = Add<HazardScript>("Sidefire", group);
		fire.transform.position = new Vector3(2.5f, 0, 0);
		fire.hazardInfo = new Hazard {
			hazardType = HazardType.Fixed, hazardID = HazardIDS.Sidefire, hazardMeshes = new GameObject[0],
			hurtBox = new HurtBox { shape = HitBoxShape.rectangle, rect = new Rect(-1, 0, 2, 2) },
			onHitMove = Resources.Load<MoveInfo>("Stages/VIPGig/Moves/getHitHighKnockdown"),
			dismember = true, hazardKills = true, numberOfMembersPerHit = 1,
			memberToDismember = new[] { Members.ArmLeft, Members.ArmRight, Members.LegLeft, Members.LegRight },
			invulnerabilityCooldownMax = 2, timeStuckInHazard = 0.5f, hazardUnstuckForce = new Vector2(4, 8), gutsDrain = 20 };
	}

	// Sets a field the inspector would set ([SerializeField] private ones included).
	static void Inspector(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}
}
