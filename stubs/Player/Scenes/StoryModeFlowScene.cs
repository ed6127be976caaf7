// The StoryModeFlow scene, between the fights of a story season: the cutscene player (CriMana's movie and noise screens),
// StoryProgressionManager with its screen (the season's stars, the two fighters, the player's card), its sounds and the
// judge's narration, the subtitles, and StoryModeManager.
using UnityEngine;
using static SceneParts;

public static class StoryModeFlowScene
{
	const int sections = 10;

	public static void Build()
	{
		CutsceneManager cutscenes = Add<CutsceneManager>("Cutscenes");
		cutscenes.movieController = Add<CriManaMovieControllerForUI>("Movie", cutscenes.transform);
		cutscenes.movieControllerNOISE = Add<CriManaMovieControllerForUI>("Noise", cutscenes.transform);

		GameObject root = Obj("StoryProgression", null, false);
		StoryProgressionManager story = root.AddComponent<StoryProgressionManager>();
		story.introSection = 1;
		story.outroSection = sections;
		story.cutsceneManager = cutscenes;
		root.AddComponent<AudioCutscenes>().isStoryScene = true;
		BuildScreen(root.AddComponent<UI_StoryProgression>(), root.transform);
		root.AddComponent<AudioUIStoryProgression>();

		StoryModeManager flow = Add<StoryModeManager>("StoryModeManager");
		flow.introSection = 1;
		flow.doubleFightSection = 8;
		flow.outroSection = sections;
		flow.cutsceneManager = cutscenes;

		GameObject subtitlesRoot = Obj("Subtitles", null, false);
		SubtitlesManager subtitles = subtitlesRoot.AddComponent<SubtitlesManager>();
		subtitles.isStoryScene = true;
		subtitles.cutsceneManager = cutscenes;
		subtitles.subtitleLabel = Add<UnityEngine.UI.Text>("Subtitle", subtitlesRoot.transform);

		root.SetActive(true);
		subtitlesRoot.SetActive(true);
	}

	// The season's map: a star per section (its name label under its animator) along the camera's path, the two
	// fighters' names and preview spots, the versus animation, the player's card, the skip prompt and the demo wishlist.
	static void BuildScreen(UI_StoryProgression screen, Transform root)
	{
		screen.starsTextsLabel = new UILabel[sections];
		screen.starsPositions = new GameObject[sections];
		for (int i = 0; i < sections; i++)
		{
			Transform star = Anim("Star" + (i + 1), root).transform;
			star.position = new Vector3(0, 0, 10 * i);
			screen.starsTextsLabel[i] = Label("Name", star);
			screen.starsPositions[i] = star.gameObject;
		}
		screen.p1CharNameLabel = Label("P1Name", root);
		screen.p2CharNameLabel = Label("P2Name", root);
		screen.previewsPositions = new[] { Obj("P1Preview", root), Obj("P2Preview", root) };
		screen.puppetsTransforms = new PuppetPositions[0];
		screen.playerNameLabel = Label("PlayerName", root);
		screen.playerLevelLabel = Label("PlayerLevel", root);
		screen.playerPhraseLabel = Label("PlayerTitle", root);
		screen.clocktimeLabel = Label("Clock", root);

		screen.cameraObj = Obj("Camera", root);
		screen.cameraAnim = screen.cameraObj.AddComponent<Animator>();
		// The camera's move along the stars ends on the next star's reveal.
		screen.cameraPos = screen.cameraObj.AddComponent<TweenPosition>();
		screen.cameraPos.enabled = false;
		screen.cameraPos.onFinished.Add(new EventDelegate(screen.NextStar));
		screen.versusAnim = Anim("Versus", root);
		screen.fadeAmin = Anim("Fade", root);
		screen.endingPoint = Obj("EndingPoint", root);
		screen.closeObjects = new[] { Obj("Map", root) };
		screen.skipBtn = Obj("Skip", root, false);
		screen.IntroIn = Obj("IntroIn", root);
		screen.IntroOut = Obj("IntroOut", root, false);
		screen.demoWishlist = Obj("Wishlist", Anim("WishlistPopup", root).transform);
	}
}
