// The Extras scene (VIP Stuff): LateralBar and its screen over the achievements, the contestants (skins, concept art,
// voices, story cutscenes), the stages' concept art, the jukebox, other images and the GUTS team; locked items are
// bought with in-game money (UI_Data shows it; price labels). The cutscene player, subtitles, audio and stickers.
using UnityEngine;
using static SceneParts;

public static class ExtrasScene
{
	// Main entries 3, 4 and 5 are music, others and the team (LateralBar.GenericChangeSelected).
	static readonly ExtrasLateralBar[] mainEntries =
	{
		ExtrasLateralBar.Achievements, ExtrasLateralBar.Contestants, ExtrasLateralBar.Stages,
		ExtrasLateralBar.Music, ExtrasLateralBar.Others, ExtrasLateralBar.GutsTeam,
	};

	// Rows of four; right from the fourth jumps to the ninth (LateralBar's "miranda option").
	static readonly Characters[] contestants =
	{
		Characters.Jack, Characters.Maromba, Characters.Svet, Characters.Risa, Characters.Samuel,
		Characters.Shao, Characters.Ana, Characters.DBJudge, Characters.Miranda,
	};

	// In the order AudioExtrasManager.SetCharacterInfo reads LateralBar.characters.
	static readonly Characters[] voices =
	{
		Characters.Jack, Characters.Maromba, Characters.Svet, Characters.Miranda, Characters.Risa,
		Characters.Samuel, Characters.Shao, Characters.Ana, Characters.DBJudge,
	};

	static readonly ExtrasLateralBar[] contestantEntries = { ExtrasLateralBar.Skins, ExtrasLateralBar.Concepts, ExtrasLateralBar.Voice, ExtrasLateralBar.StoryLine };
	static readonly Stages[] stages = { Stages.LastResort, Stages.Goryland, Stages.VIPGig, Stages.CrimsonStreet };

	public static void Build()
	{
		// Everything is made under an inactive root and woken at the end, once the references are set.
		GameObject root = Obj("Extras", null, false);
		Transform t = root.transform;
		UI_lateralBar screen = root.AddComponent<UI_lateralBar>();
		LateralBar bar = root.AddComponent<LateralBar>();
		root.AddComponent<AudioExtrasManager>();
		root.AddComponent<AudioExtrasCharacters>();

		bar.contentMainNavegation = (ExtrasLateralBar[])mainEntries.Clone();
		bar.contentCharsNavegation = (Characters[])contestants.Clone();
		bar.contentCharsSubMenu = (ExtrasLateralBar[])contestantEntries.Clone();
		bar.contentCharacterAudio = (ExtrasAudioCharacters[])System.Enum.GetValues(typeof(ExtrasAudioCharacters));
		bar.contentStages = (Stages[])stages.Clone();
		bar.characters = System.Array.ConvertAll(voices, MainMenuScene.CharacterInfo);

		// The lists LateralBar navigates, one item each (the private ones have fixed sizes: story 22, music 13,
		// others 9, team 21).
		screen.mainAnim = root.AddComponent<Animator>();
		screen.itemsMainNavegation = Items(t, "Main", System.Array.ConvertAll(mainEntries, e => e.ToString()));
		screen.itemsCharsNavegation = Items(t, "Contestants", System.Array.ConvertAll(contestants, c => c.ToString()));
		screen.itemsCharsSubMenu = Items(t, "Contestant", System.Array.ConvertAll(contestantEntries, e => e.ToString()));
		screen.itemsCharacterAudio = Items(t, "Voices", System.Array.ConvertAll(bar.contentCharacterAudio, a => a.ToString()));
		screen.itemsCharacterStory = Items(t, "Story", Numbered("Cutscene", 22));
		screen.itemsMusic = Items(t, "Music", Numbered("Track", 13));
		screen.itemsOthers = Items(t, "Others", Numbered("Image", 9));
		screen.itemsGutsTeam = Items(t, "GutsTeam", Numbered("Member", 21));
		// The price labels of the lists whose price LateralBar shows nowhere: voices, the story (its third video costs ten
		// times a video, the entries after it are audio) and the music.
		foreach (UI_LateralBarItems item in screen.itemsCharacterAudio) Price(item, InAppPurchaseItems.voicescharacter, 1);
		for (int i = 0; i < screen.itemsCharacterStory.Length; i++)
			Price(screen.itemsCharacterStory[i], i < 3 ? InAppPurchaseItems.cutscenevideo : InAppPurchaseItems.cutsceneaudio, i == 2 ? 10 : 1);
		foreach (UI_LateralBarItems item in screen.itemsMusic) Price(item, InAppPurchaseItems.music, 1);
		screen.itemsStage = Items(t, "Stages", System.Array.ConvertAll(stages, s => s.ToString()));
		screen.timer = Label("Clock", t);
		screen.characterName = new[] { Label("CharacterName", t) };
		screen.stageLabels = new[] { Label("StageName", t) };
		screen.achievCountLabel = Label("AchievementCount", t);

		Transform full = Obj("FullScreen", t).transform;
		screen.fullScreenAnim = full.gameObject.AddComponent<Animator>();
		screen.fullScreenPriceLabel = Label("Price", full);
		screen.texture = Add<UITexture>("Image", full);
		Transform team = Obj("TeamMember", t).transform;
		screen.gutsTeamAnim = team.gameObject.AddComponent<Animator>();
		screen.gutsTeamPriceLabel = Label("Price", team);
		screen.gutsTeamtexture = Add<UITexture>("Photo", team);
		screen.gutsTeamNameLabel = Label("Name", team);
		screen.gutsTeamNicknameLabel = Label("Nickname", team);
		screen.gutsTeamOccupation = Label("Occupation", team);
		Transform popup = Obj("PopupExit", t).transform;
		screen.popupanim = popup.gameObject.AddComponent<Animator>();
		screen.popupTextLabel = Label("Text", popup);

		// The cells LateralBar fills per contestant or stage, copied from templates kept out of sight.
		Transform templates = Obj("Templates", t, false).transform;
		bar.skinCell = SkinCell(templates);
		bar.conceptCell = ConceptCell(templates, "ConceptCell");
		bar.stageCell = ConceptCell(templates, "StageCell");
		bar.characterSpawnTransform = Obj("CharacterSpawn", t).transform;
		bar.skinTable = Add<UITable>("Skins", t);
		bar.conceptTable = Add<UITable>("Concepts", t);
		bar.stageTable = Add<UITable>("StageConcepts", t);
		bar.charactersAtlas = Atlases(templates, "Characters", 9);
		bar.stagesAtlas = Atlases(templates, "Stages", 4);

		// One cell per achievement PopulateAchievements names, in a scroll view.
		bar.scrollView = Add<UIScrollView>("Achievements", t);
		bar.scrollView.verticalScrollBar = Add<UIProgressBar>("ScrollBar", bar.scrollView.transform);
		bar.slider = Add<UISlider>("Slider", bar.scrollView.transform);
		bar.achievementCells = new UI_ExtrasAchievements[62];
		for (int i = 0; i < bar.achievementCells.Length; i++) bar.achievementCells[i] = AchievementCell(bar.scrollView.transform, i);

		GameObject cutscenes = Obj("Cutscenes", t);
		bar.cutscenemanager = cutscenes.AddComponent<CutsceneManager>();
		bar.cutscenemanager.movieController = Add<CriManaMovieControllerForUI>("Movie", cutscenes.transform);
		bar.cutscenemanager.movieControllerNOISE = Add<CriManaMovieControllerForUI>("Noise", cutscenes.transform);
		SubtitlesManager subtitles = Add<SubtitlesManager>("Subtitles", t);
		subtitles.cutsceneManager = bar.cutscenemanager;
		subtitles.isExtrasScene = true;
		subtitles.subtitleLabel = Add<UnityEngine.UI.Text>("Text", subtitles.transform);

		GameObject stickers = Obj("Stickers", t);
		stickers.tag = "StickerManager";
		stickers.AddComponent<StickersManager>();

		MainMenuScene.Profile(t);
		root.SetActive(true);
		// The achievements of the items bought.
		StageScene.Achievements(Obj("Achievements"));
	}

	static string[] Numbered(string name, int count)
	{
		var names = new string[count];
		for (int i = 0; i < count; i++) names[i] = name + (i + 1);
		return names;
	}

	static UI_LateralBarItems[] Items(Transform parent, string group, string[] names)
	{
		Transform list = Obj(group, parent).transform;
		var items = new UI_LateralBarItems[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			GameObject item = Obj(names[i], list);
			item.AddComponent<Animator>();
			items[i] = item.AddComponent<UI_LateralBarItems>();
		}
		return items;
	}

	static void Price(UI_LateralBarItems item, InAppPurchaseItems id, float multiplier)
	{
		UI_pricehelper price = item.gameObject.AddComponent<UI_pricehelper>();
		price._itemID = id;
		price.multiplier = multiplier;
		price.priceLabel = Label("Price", item.transform);
	}

	static GameObject SkinCell(Transform templates)
	{
		GameObject cell = Obj("SkinCell", templates);
		cell.AddComponent<Animator>();
		cell.AddComponent<UI_LateralBarItems>();
		UI_SkinItem skin = cell.AddComponent<UI_SkinItem>();
		skin.skinName = Label("Name", cell.transform);
		skin.moneyName = Label("Price", cell.transform);
		return cell;
	}

	static GameObject ConceptCell(Transform templates, string name)
	{
		GameObject cell = Obj(name, templates);
		cell.AddComponent<Animator>();
		cell.AddComponent<UI_LateralBarItems>();
		UI_ConceptItem concept = cell.AddComponent<UI_ConceptItem>();
		concept.conceptSprite = Add<UISprite>("Thumb", cell.transform);
		concept.moneyName = Label("Price", cell.transform);
		return cell;
	}

	static UIAtlas[] Atlases(Transform templates, string name, int count)
	{
		var atlases = new UIAtlas[count];
		for (int i = 0; i < count; i++) atlases[i] = Add<UIAtlas>(name + "Atlas" + i, templates);
		return atlases;
	}

	static UI_ExtrasAchievements AchievementCell(Transform parent, int index)
	{
		UI_ExtrasAchievements cell = Add<UI_ExtrasAchievements>("Achievement" + index, parent);
		Transform t = cell.transform;
		cell.achievementSprite = Add<UISprite>("Icon", t);
		cell.titleLabel = Label("Title", t);
		cell.descriptionLabel = Label("Description", t);
		cell.progressionLabel = Label("Progress", t);
		cell.progressionSlider = Add<UISlider>("ProgressBar", t);
		cell.goldLabel = Label("Gold", t);
		cell.fansLabel = Label("Fans", t);
		cell.bgAchievementCompleted = Add<UISprite>("Background", t);
		cell.completedBlood = Obj("CompletedBlood", t, false);
		return cell;
	}
}
