using System.Linq;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The menus, reached from the main menu by the keys a player types (G = A/confirm, H = B/cancel, T = X, Y = Y,
// W/A/S/D, J/K = bumpers, U/I = triggers), each doing its work through its manager.
public class MenuTests : EngineTest
{
	static FlowControl Flow { get { return Singleton<FlowControl>.instance; } }

	// A returning player with this much money starts the game: a key joins player 1 during the intro, another passes
	// the title screen.
	static void ToMainMenu(int money)
	{
		Flow.SetUnlockableData("ulk_FirstTimePlayed", true);
		Flow.AddMoney(money);
		Flow.SaveData();
		EngineLoop.Reset();
		SceneTable.Register();
		SceneManager.LoadScene(0);
		EngineLoop.Run(30);
		Press(KeyCode.G, 1200);
		Press(KeyCode.G, 150);
		Assert.NotNull(Object.FindObjectOfType<MainMenuManager>());
	}

	// Moves on the main menu grid (down one, right five) and confirms.
	static void Choose(int frames, params KeyCode[] moves)
	{
		foreach (KeyCode move in moves) Press(move, 15);
		Press(KeyCode.G, frames);
	}

	// The money and unlocks the save holds, read by a fresh start.
	static FlowControl Reloaded()
	{
		EngineLoop.Reset();
		return Flow;
	}

	static Animator AnimatorOf(string name)
	{
		return GameObject.Find(name).GetComponent<Animator>();
	}

	[Fact]
	public void SoloShowPicksFightersSkinAndCpuLevelThenAStagePresetAndStartsTheGame()
	{
		ToMainMenu(0);
		Flow.SetUnlockableData("Jack_skin03", true);
		// Jack picked, then unpicked; back out of character select to the main menu, still on Solo Show, and in again.
		Choose(150, KeyCode.S);
		Press(KeyCode.G, 20);
		Press(KeyCode.H, 30);
		Press(KeyCode.H, 150);
		Assert.True(Object.FindObjectOfType<GeneralManager>().mainMenuMgr.gameObject.activeSelf);
		Choose(150);
		Assert.Equal(GameModeType.SinglePlayer_IA, Flow.gameMode);
		Assert.NotNull(Object.FindObjectOfType<CharSelectManager>());

		// Bumper right: the first colour (free), then past the locked ones to the bought third.
		Press(KeyCode.K, 5);
		Assert.Equal(0, Flow.selectedAltColor[0]);
		Press(KeyCode.K, 5);
		Assert.Equal(2, Flow.selectedAltColor[0]);
		Assert.Equal("Toxic", GameObject.Find("P1Skin/Name").GetComponent<UILabel>().text);

		// Jack for player 1; the CPU cursor starts on the last fighter, left once is Samuel; right trigger: harder CPU.
		Press(KeyCode.G, 20);
		Assert.Equal(Characters.Jack, Flow.selectedCharP1);
		Press(KeyCode.A, 15);
		AIDifficultyLevel before = Flow.GetDifficulty();
		Press(KeyCode.I, 5);
		Assert.Equal(before + 1, Flow.GetDifficulty());
		Press(KeyCode.G, 300);
		Assert.Equal(Characters.Samuel, Flow.selectedCharP2);
		Assert.NotNull(Object.FindObjectOfType<StageSelectManager>());

		// Goryland, the MIXED preset: medium hazards and host, the stage's medium time and weather.
		Press(KeyCode.D, 15);
		Press(KeyCode.K, 5);
		Press(KeyCode.G, 60);
		Assert.Equal("Goryland", Flow.gameplayScene);
		Assert.Equal(HazardLevel.Medium, Flow.hazardLevel);
		Assert.Equal(HostInterventionLevel.Medium, Flow.hostInterventionLevel);
		Assert.Equal(StageVisualTime.Sunset, Flow.stageVisualTime);
		Assert.Equal(StageVisualWeather.Cloud, Flow.stageVisualWeather);
		// The Loading scene shows a tip, then heads for the stage FlowControl names.
		EngineLoop.Run(100);
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		Assert.Equal(Scenes.GamePlay, Flow.currentScene);
		Assert.NotEqual("", GameObject.Find("LoadingManager/Tip").GetComponent<UILabel>().text);
		EngineLoop.Run(110);
		Assert.Equal("Goryland", SceneManager.GetActiveScene().name);
		// The stage's intro, then the fight.
		EngineLoop.Run(600);
		Assert.True(Object.FindObjectOfType<UFE>().hasFightStarted);
		Assert.Equal(before + 1, Reloaded().GetDifficulty());
	}

	[Fact]
	public void StoryCharacterSelectUnpicksTheFighterOnCancelSoTheSeasonWaits()
	{
		ToMainMenu(0);
		Choose(200);
		Assert.Equal(GameModeType.SinglePlayer_StoryMode, Flow.gameMode);
		// Jack picked, then unpicked within the one-second countdown: the season does not start.
		Press(KeyCode.G, 20);
		Assert.Equal(Characters.Jack, Flow.selectedCharP1);
		Press(KeyCode.H, 300);
		Assert.Equal(Characters.None, Flow.selectedCharP1);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.True(Object.FindObjectOfType<CharSelectManager>().gameObject.activeInHierarchy);
	}

	// Local Versus: player 2's pad joins on Ana (its press picks her, B unpicks) and moves left to DBJudge; player 1, on
	// Maromba, moves on to DBJudge too, and each side's preview shows its own fighter.
	[Fact]
	public void LocalVersusShowsEachPlayersPreviewEvenOnTheFighterTheOtherLastHighlighted()
	{
		ToMainMenu(0);
		Choose(150, KeyCode.S, KeyCode.S);
		InputDevice pad = new InputDevice("Pad");
		InputManager.AttachDevice(pad);
		try
		{
			PressPad(pad, InputControlType.ActionA, 15);
			PressPad(pad, InputControlType.ActionB, 15);
			Assert.Equal(Characters.None, Flow.selectedCharP2);
			Press(KeyCode.D, 15);
			for (int i = 0; i < 6; i++) PressPad(pad, InputControlType.DPadLeft, 15);
			Assert.Equal("char_DBJudge_preview(Clone)", GameObject.Find("CharPreviews/P2Spot").transform.GetChild(0).name);
			Press(KeyCode.D, 15);
			Assert.Equal("char_DBJudge_preview(Clone)", GameObject.Find("CharPreviews/P1Spot").transform.GetChild(0).name);
		}
		finally
		{
			InputManager.DetachDevice(pad);
		}
	}

	[Fact]
	public void StageSelectGoesBackToCharacterSelectAndCustomRulesPickFromEachList()
	{
		ToMainMenu(0);
		Choose(150, KeyCode.S);
		Press(KeyCode.G, 20);
		Press(KeyCode.G, 300);
		Press(KeyCode.H, 100);
		Assert.NotNull(Object.FindObjectOfType<CharSelectManager>());
		Assert.Null(Object.FindObjectOfType<StageSelectManager>());
		Press(KeyCode.G, 20);
		Press(KeyCode.G, 300);

		// X swaps to the custom rules. Down moves between the categories and the bumper steps through the category's
		// list: hazard Easy, host Hard, time Noon, weather Rain; right still moves the stage cursor, to the last stage
		// (Troning Stage).
		Press(KeyCode.T, 5);
		Press(KeyCode.K, 5);
		Press(KeyCode.S, 15);
		foreach (int i in Enumerable.Range(0, 4)) Press(KeyCode.K, 5);
		Press(KeyCode.S, 15);
		Press(KeyCode.K, 5);
		Press(KeyCode.K, 5);
		Press(KeyCode.S, 15);
		foreach (int i in Enumerable.Range(0, 3)) Press(KeyCode.K, 5);
		foreach (int i in Enumerable.Range(0, 4)) Press(KeyCode.D, 15);
		Press(KeyCode.G, 10);
		Assert.Equal(HazardLevel.Easy, Flow.hazardLevel);
		Assert.Equal(HostInterventionLevel.Hard, Flow.hostInterventionLevel);
		Assert.Equal(StageVisualTime.Noon, Flow.stageVisualTime);
		Assert.Equal(StageVisualWeather.Rain, Flow.stageVisualWeather);
		Assert.Equal("TroningStage", Flow.gameplayScene);
	}

	[Fact]
	public void SpinOffModeIsBoughtWithSavedMoneyThenOpensItsVersusCharacterSelect()
	{
		ToMainMenu(20000);
		Choose(150, KeyCode.D, KeyCode.S, KeyCode.S, KeyCode.S);
		Assert.NotNull(Object.FindObjectOfType<SpinOffManager>());
		Assert.Equal("15000", GameObject.Find("OneHit/Price").GetComponent<UILabel>().text);

		Press(KeyCode.G, 10);
		Assert.True(AnimatorOf("OneHit").GetBool("Highlighted"));
		Assert.Equal("5000", GameObject.Find("Profile/Money").GetComponent<UILabel>().text);
		EngineLoop.Run(250);
		Assert.Equal(SpecialModes.OneHitDismember, Flow.specialMode);
		Assert.Equal(GameModeType.Multiplayer_LocalVersus, Flow.gameMode);
		Assert.NotNull(Object.FindObjectOfType<CharSelectManager>());

		// Cancel with nobody ready goes back to the spin-offs; the bought mode now starts at once.
		Press(KeyCode.H, 150);
		Assert.NotNull(Object.FindObjectOfType<SpinOffManager>());
		Assert.False(Object.FindObjectOfType<SpinOffManager>().inappItems[0].isLocked);
		Press(KeyCode.G, 150);
		Assert.NotNull(Object.FindObjectOfType<CharSelectManager>());

		FlowControl saved = Reloaded();
		Assert.Equal(5000, saved.GetTotalMoney());
		Assert.True(saved.GetUnlockableData("ulk_GameMode_SpinOffOneHitDism"));
		Assert.False(saved.GetUnlockableData("ulk_GameMode_SpinOffFullChaos"));
	}

	[Fact]
	public void PurchasesAreRefusedWhenTheMoneyIsShort()
	{
		ToMainMenu(11999);
		Choose(150, KeyCode.D, KeyCode.S, KeyCode.S, KeyCode.S);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 10);
		Assert.True(AnimatorOf("Chaos").GetBool("NoCoins"));
		Assert.Equal(SpecialModes.None, Flow.specialMode);
		Assert.NotNull(Object.FindObjectOfType<SpinOffManager>());

		// Back to the menu (the cursor stays on the spin-offs), up to VIP Stuff: the Extras, the 12000 Navy skin for Jack.
		Press(KeyCode.H, 100);
		Choose(400, KeyCode.W);
		Assert.Equal("Extras", SceneManager.GetActiveScene().name);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 150);
		Press(KeyCode.G, 150);
		Press(KeyCode.G, 20);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 10);
		Assert.True(Object.FindObjectOfType<LateralBar>().skinTable.transform.GetChild(1).GetComponent<Animator>().GetBool("NoCoins"));
		Assert.Equal(11999, Flow.GetTotalMoney());

		FlowControl saved = Reloaded();
		Assert.Equal(11999, saved.GetTotalMoney());
		Assert.False(saved.GetUnlockableData("ulk_GameMode_SpinOffFullChaos"));
		Assert.False(saved.GetUnlockableData("Jack_skin02"));
	}

	[Fact]
	public void ExtrasBuyASkinAndATrackThatThenPlaysAndLeaveForTheMenu()
	{
		ToMainMenu(20000);
		Choose(400, KeyCode.D, KeyCode.S, KeyCode.S);
		Assert.Equal("Extras", SceneManager.GetActiveScene().name);
		Assert.Equal("20000", GameObject.Find("Profile/Money").GetComponent<UILabel>().text);

		// Contestants, Jack, Skins; down to Navy, bought.
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 150);
		Press(KeyCode.G, 150);
		Press(KeyCode.G, 20);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 10);
		Assert.True(Flow.GetUnlockableData("Jack_skin02"));
		Assert.Equal("8000", GameObject.Find("Profile/Money").GetComponent<UILabel>().text);

		// Back out to the lateral bar, down to Music: the first track is bought, then plays.
		Press(KeyCode.H, 15);
		Press(KeyCode.H, 80);
		Press(KeyCode.H, 15);
		Press(KeyCode.S, 15);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 20);
		Press(KeyCode.G, 20);
		Assert.True(Flow.GetUnlockableData("music#0"));
		int posted = AkSoundEngine.postedEvents.Count;
		Press(KeyCode.G, 20);
		Assert.Contains(AkSoundEngine.postedEvents.Skip(posted), e => e.name == "Play_music_gameplay");

		// Cancel stops the music; cancel again asks to leave, confirm goes back through Loading to the main menu.
		Press(KeyCode.H, 15);
		Press(KeyCode.H, 15);
		Assert.True(AnimatorOf("PopupExit").GetBool("DecisionOpen"));
		Press(KeyCode.G, 250);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.NotNull(Object.FindObjectOfType<MainMenuManager>());

		FlowControl saved = Reloaded();
		Assert.Equal(500, saved.GetTotalMoney());
		Assert.True(saved.GetUnlockableData("Jack_skin02"));
	}

	// Two tracks already bought: the first plays and ends (at once: the Wwise stand-in's events are silent), then the second one
	// picked plays its own track.
	[Fact]
	public void ExtrasMusicPlaysTheNextTrackPickedAfterTheFirstHasEnded()
	{
		Flow.SetUnlockableData("music#0", true);
		Flow.SetUnlockableData("music#1", true);
		ToMainMenu(0);
		Choose(400, KeyCode.D, KeyCode.S, KeyCode.S);
		Press(KeyCode.S, 15);
		Press(KeyCode.S, 15);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 20);
		Press(KeyCode.G, 20);
		Assert.Contains(AkSoundEngine.postedEvents, e => e.name == "Play_music_gameplay");

		Press(KeyCode.S, 15);
		int posted = AkSoundEngine.postedEvents.Count;
		Press(KeyCode.G, 20);
		AkSoundEngine.PostedEvent track = AkSoundEngine.postedEvents.Skip(posted).Single(e => e.name == "Play_music_gameplay");
		Assert.Equal("music_gameplay_menu", AkSoundEngine.switches[track.gameObject]["ui_extra_music_gameplay"]);
	}

	[Fact]
	public void ExtrasStoryCutsceneIsBoughtThenPlaysWithSubtitlesUntilItEnds()
	{
		ToMainMenu(25000);
		Choose(400, KeyCode.D, KeyCode.S, KeyCode.S);
		Press(KeyCode.S, 15);
		Press(KeyCode.G, 150);
		Press(KeyCode.G, 150);
		foreach (int i in Enumerable.Range(0, 3)) Press(KeyCode.S, 15);
		Press(KeyCode.G, 30);
		Assert.Equal("25000", GameObject.Find("Story/Cutscene1/Price").GetComponent<UILabel>().text);
		Press(KeyCode.G, 20);
		Assert.True(Flow.GetUnlockableData("cutscenevideoJack#0"));
		Assert.Equal(0, Flow.GetTotalMoney());

		int posted = AkSoundEngine.postedEvents.Count;
		Press(KeyCode.G, 60);
		CriManaMovieMaterial movie = Object.FindObjectOfType<CutsceneManager>().movieController;
		Assert.Equal(CriMana.Player.Status.Playing, movie.player.status);
		Assert.Contains(AkSoundEngine.postedEvents.Skip(posted), e => e.name == "Play_cs_char_jack_01");
		Assert.NotEqual("", Object.FindObjectOfType<SubtitlesManager>().subtitleLabel.text);
		// The cutscene's own length (read 2 s in) runs out: the video and its sound stop, the menu music comes back.
		EngineLoop.Run(300);
		Assert.Contains(AkSoundEngine.postedEvents.Skip(posted), e => e.name == "Stop_cs_char_jack_01");
		Assert.Equal(CriMana.Player.Status.Stop, movie.player.status);
	}

	[Fact]
	public void HowToPlayTurnsPagesWithTheirVideosAndTheExitPopupOpensAndCloses()
	{
		ToMainMenu(0);
		Choose(90, KeyCode.D, KeyCode.S);
		HowToPlayManager howToPlay = Object.FindObjectOfType<HowToPlayManager>();
		Assert.NotNull(howToPlay);

		// A: the first page's video plays and the page turns; Y leaves for the menu.
		Press(KeyCode.G, 5);
		Assert.True(howToPlay.howToPlayAnimator.GetBool("NextPage"));
		CriManaMovieMaterial movie = howToPlay.videoPages[0].videoObject[0].movieController;
		Assert.Equal(CriMana.Player.Status.Playing, movie.player.status);
		Press(KeyCode.Y, 30);
		Assert.NotNull(Object.FindObjectOfType<MainMenuManager>());

		// Down past the last entries is Exit: the popup opens, cancel closes it and the menu moves again.
		Press(KeyCode.D, 15);
		Press(KeyCode.G, 10);
		Assert.True(AnimatorOf("PopupExit").GetBool("PopupOpen"));
		Press(KeyCode.H, 10);
		Assert.True(AnimatorOf("PopupExit").GetBool("PopupClose"));
		Press(KeyCode.W, 15);
		Assert.True(AnimatorOf("Item_Options").GetBool("Highlighted"));
	}

	[Fact]
	public void CreditsRollUntilAButtonAndGoBackToTheMainMenu()
	{
		ToMainMenu(0);
		Flow.GoToCredits();
		EngineLoop.Run(200);
		Assert.Equal("Credits", SceneManager.GetActiveScene().name);
		Assert.NotNull(Object.FindObjectOfType<CreditHelper>());
		Press(KeyCode.G, 250);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.NotNull(Object.FindObjectOfType<MainMenuManager>());
	}
}
