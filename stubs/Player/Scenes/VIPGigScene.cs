// The VIPGig stage scene: the fight stage (StageScene: fight engine, HUD, pause, end of match) with the stage's own
// hazards, host interventions, usable objects, crowd and lights on the music's beat (Stages/VIPGig/VIPGig), and the show
// around the fight: news, the TV overlay, the host on screen and the special modes; the stage's audio object gets the
// stage's music from the shared builder. References as the inspector would have set them; no layout, no art.
using UnityEngine;
using static SceneParts;

public static class VIPGigScene
{
	public static void Build()
	{
		BattleNGUI hud = StageScene.Build("VIPGig", "Pool_VIPGig", 14, "Stages/VIPGig/VIPGig");
		Host(hud);
		Show(hud);
	}

	// The show's own managers and what they put on screen; the tweets' TwitterManager is the stage's, the host is Host's.
	static void Show(BattleNGUI hud)
	{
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

		Add<SpecialModeManager>("SpecialModeManager");
	}

	// The host on screen when it steps in (its icon, text, warning and slots) and the camera's intervention effect; the
	// scene table gives LastResort, Goryland and CrimsonStreet the same.
	public static void Host(BattleNGUI hud)
	{
		Anim("InterventionFX", Camera.main.transform);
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
	}
}
