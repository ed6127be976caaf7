// The VIPGig stage scene: the fight engine, the HUD, and the show around the fight: the stage's hazards, host interventions,
// usable objects, crowd, lights on the music's beat (Stages/VIPGig/VIPGig), tweets, news, the TV overlay, the host on
// screen, the timeline of the match and the special modes. References as the inspector would have set them; no layout, no art.
using UnityEngine;
using static SceneParts;

public static class VIPGigScene
{
	public static void Build()
	{
		UFE ufe = Add<UFE>("UFE");
		ufe.UFE_Config = Resources.Load<GlobalInfo>("UFE/GlobalInfo");
		ufe.currentStage = new StageInfo { SceneName = "VIPGig", groundFriction = 100, leftBoundary = -14, rightBoundary = 14 };
		Add<StageManager>("StageManager").poolPrefabName = "Pool_VIPGig";

		Add<CameraPathManager>("CameraPathManager").cameraPaths = new GameObject[0];
		GameObject camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<EZCameraShake.CameraShaker>();
		camera.AddComponent<CameraControl>().lensAberrations = camera.AddComponent<UnityStandardAssets.CinematicEffects.LensAberrations>();
		Anim("InterventionFX", camera.transform);

		StartGameManager startGame = Add<StartGameManager>("StartGameManager");
		startGame.vignetteTime = 1;
		startGame.introP1Time = 1;
		startGame.introP2Time = 1;
		startGame.stageIntroTimeBetweenCameras = 1;
		startGame.stageIntroCameraPathIds = new[] { "VIPGig_Intro" };
		startGame.hostCameraTarget = Obj("HostCameraTarget").transform;

		Object.Instantiate(Resources.Load<GameObject>("Stages/VIPGig/VIPGig")).name = "VIPGig";
		BattleNGUI hud = Hud();
		Show(hud);
	}

	// The show's own managers and what they put on screen.
	static void Show(BattleNGUI hud)
	{
		TwitterManager twitter = Add<TwitterManager>("TwitterManager");
		twitter.timeBetweenTweets = 20;
		twitter.twitterScrollSpeed = 20;
		twitter.twitterMinimumDuration = 5;

		TvHUDManager tv = Add<TvHUDManager>("TvHUD");
		tv.useTweet = true;
		tv.timeBetweenTweets_Max = 30;
		tv.startGameFeedbackGO = Obj("StartFeedback", tv.transform, false);

		NewsManager news = Add<NewsManager>("NewsManager");
		GameObject newsPanel = Object.Instantiate(Resources.Load<GameObject>("UI/Gameplay/News"), hud.transform);
		newsPanel.name = "News";
		news.uiNews = newsPanel.GetComponent<UI_News>();
		news.newsPanel = newsPanel;
		news.timeBetweenNews_Max = 8;
		news.numberOfNewsPerSequence = 2;

		UI_HostIntervention host = Add<UI_HostIntervention>("HostIntervention", hud.transform);
		host.hostObject = Obj("Host", host.transform);
		host.showHostTime = 1;
		host.showInterventionIcon = 2;
		host.interventionSprite = Add<SpriteRenderer>("Icon", host.hostObject.transform);
		host.interventionSprites = new Sprite[13];
		for (int i = 0; i < host.interventionSprites.Length; i++) host.interventionSprites[i] = Resources.Load<Sprite>("UI/Intervention/intervention_" + i);
		host.interventionText = Label("Text", host.hostObject.transform);
		host.warningsAnimator = Anim("Warnings", host.transform);
		host.interventionLabel = Label("Label", host.warningsAnimator.transform);
		host.interventionIcon = Add<UISprite>("WarningIcon", host.warningsAnimator.transform);
		host.tweens = Objs("Slot", host.transform, 8, true);
		foreach (GameObject slot in host.tweens) Add<TweenPosition>("Icon", slot.transform);

		Add<TimelineManager>("TimelineManager");
		Add<SpecialModeManager>("SpecialModeManager");
	}

	// BattleNGUI: names, guts gauges, U points, combo counters, the guts panel, the limb puppets, the host's
	// intervention panel, the hazard popup and the tweet bar.
	static BattleNGUI Hud()
	{
		BattleNGUI hud = Add<BattleNGUI>("BattleNGUI");
		Transform root = hud.transform;
		hud.structure = Anim("Structure", root).gameObject;
		Transform structure = hud.structure.transform;
		hud.subAnimator = hud.structure.GetComponent<Animator>();
		hud.player1Name = Label("P1Name", structure);
		hud.player2Name = Label("P2Name", structure);
		hud.player1Slider = Add<UISlider>("P1GutsGauge", structure);
		hud.player2Slider = Add<UISlider>("P2GutsGauge", structure);
		hud.player1GutsBar = Sprite("Bar", hud.player1Slider.transform, "gauge");
		hud.player2GutsBar = Sprite("Bar", hud.player2Slider.transform, "gauge");
		hud.player1GutsParticles = Obj("P1GutsParticles", structure);
		hud.player2GutsParticles = Obj("P2GutsParticles", structure);
		hud.player1Upoint = Objs("P1UPoint", structure, 6, false);
		hud.player2Upoint = Objs("P2UPoint", structure, 6, false);
		hud.player1UpointSprite = Sprite("P1UPointIcon", structure, "");
		hud.player2UpointSprite = Sprite("P2UPointIcon", structure, "");
		hud.player1ComboAlert = Label("P1Combo", structure);
		hud.player2ComboAlert = Label("P2Combo", structure);
		hud.player1PuppetSupport = Puppet("P1Puppet", structure);
		hud.player2PuppetSupport = Puppet("P2Puppet", structure);
		hud.gutsMovePanel = Anim("GutsMovePanel", root).gameObject;
		hud.gutsMovePanel.SetActive(false);
		hud.gutsPanelFace = Sprite("Face", hud.gutsMovePanel.transform, "");
		hud.memberChoiceAnimator = Anim("MemberChoice", root);
		hud.p1PuppetSupportMemberChoice = Puppet("P1Puppet", hud.memberChoiceAnimator.transform);
		hud.p2PuppetSupportMemberChoice = Puppet("P2Puppet", hud.memberChoiceAnimator.transform);
		hud.memberChoicePanelHideTime = 2;
		hud.gutsBlock = Obj("GutsBlock", root, false);
		hud.interventionAnim = Anim("Intervention", root);
		hud.hazardPopupSprite = Sprite("HazardPopup", structure, "");
		hud.onlineInfosObjects = new[] { Obj("P1Online", structure, false), Obj("P2Online", structure, false) };
		hud.onlineInfos = new[] { Label("Name", hud.onlineInfosObjects[0].transform), Label("Name", hud.onlineInfosObjects[1].transform) };

		hud.twitterAnimator = Anim("Twitter", root);
		hud.twitterAuthorLabel = Label("Author", hud.twitterAnimator.transform);
		hud.twitterMask = Add<UIPanel>("Mask", hud.twitterAnimator.transform);
		hud.twitterContentLabel = Label("Content", hud.twitterMask.transform);
		hud.twitterTweenMsg = hud.twitterContentLabel.gameObject.AddComponent<TweenPosition>();

		Characters[] characters = (Characters[])System.Enum.GetValues(typeof(Characters));
		hud.puppets = new BattleNGUI.PuppetObject[characters.Length - 1];
		hud.faces = new BattleNGUI.FaceObject[characters.Length - 1];
		for (int i = 1; i < characters.Length; i++)
		{
			hud.puppets[i - 1] = new BattleNGUI.PuppetObject
			{
				characterID = characters[i],
				puppetAtlas = Add<UIAtlas>("PuppetAtlas_" + characters[i], root),
				altColorsData = ScriptableObject.CreateInstance<AltColorManager>(),
				puppetsPos = new BattleNGUI.PuppetPositions()
			};
			hud.faces[i - 1] = new BattleNGUI.FaceObject { characterID = characters[i], faceSprite = Sprite("Face_" + characters[i], root, "face_" + characters[i].ToString().ToLower()) };
		}
		return hud;
	}

	// The puppet's body, head and four limbs (sprite and pivot each), and the blood of each limb.
	static PuppetSupport Puppet(string name, Transform parent)
	{
		PuppetSupport puppet = Add<PuppetSupport>(name, parent);
		string[] parts = { "Body", "Head", "ArmLeft", "ArmRight", "LegLeft", "LegRight" };
		puppet.limbsSprites = new UISprite[parts.Length];
		puppet.limbsPvt = new Transform[parts.Length];
		puppet.bloods = new Transform[parts.Length - 2];
		for (int i = 0; i < parts.Length; i++)
		{
			puppet.limbsSprites[i] = Sprite(parts[i], puppet.transform, "puppet_" + parts[i].ToLower());
			puppet.limbsPvt[i] = puppet.limbsSprites[i].transform;
			if (i >= 2) puppet.bloods[i - 2] = Obj("Blood", puppet.limbsSprites[i].transform, false).transform;
		}
		return puppet;
	}

	static UISprite Sprite(string name, Transform parent, string spriteName)
	{
		UISprite sprite = Add<UISprite>(name, parent);
		sprite.spriteName = spriteName;
		return sprite;
	}
}
