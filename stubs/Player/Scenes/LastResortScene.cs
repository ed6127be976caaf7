// The LastResort stage scene: the fight engine (UFE with its GlobalInfo and the stage), the stage's pool, the intro flow
// and the camera, with the references the inspector would have set.
using UnityEngine;

public static class LastResortScene
{
	public static void Build()
	{
		GameObject ufeObject = new GameObject("UFE");
		UFE ufe = ufeObject.AddComponent<UFE>();
		ufe.UFE_Config = Resources.Load<GlobalInfo>("UFE/GlobalInfo");
		ufe.currentStage = new StageInfo { SceneName = "LastResort", groundFriction = 100, leftBoundary = -14, rightBoundary = 14 };

		new GameObject("StageManager").AddComponent<StageManager>().poolPrefabName = "Pool_LastResort";

		StartGameManager startGame = new GameObject("StartGameManager").AddComponent<StartGameManager>();
		startGame.vignetteTime = 1;
		startGame.introP1Time = 1;
		startGame.introP2Time = 1;
		startGame.stageIntroTimeBetweenCameras = 1;
		startGame.stageIntroCameraPathIds = new[] { "LastResort_Intro" };
		startGame.hostCameraTarget = new GameObject("HostCameraTarget").transform;

		new GameObject("CameraPathManager").AddComponent<CameraPathManager>().cameraPaths = new GameObject[0];
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<EZCameraShake.CameraShaker>();
		CameraControl cameraControl = camera.AddComponent<CameraControl>();
		cameraControl.lensAberrations = camera.AddComponent<UnityStandardAssets.CinematicEffects.LensAberrations>();
	}
}
