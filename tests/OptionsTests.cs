/*
 * Drives the game's settings screens with a simulated keyboard and checks that each choice reaches
 * FlowControl, the Wwise RTPC values or the engine's screen and quality settings, and that it
 * comes back after a restart. SettingsPlayer opens the main menu's settings screen, feeds key
 * presses frame by frame through Input and EngineLoop, and reads a row's value label. It mimics a
 * restart by resetting the loop and clearing the RTPC values. StartIntro then runs the intro,
 * which applies the saved volumes and graphics again. Open must run before Choose, because the
 * player joins on the keyboard inside Open.
 */
using UnityEngine;
using Xunit;

// Player 1 on the keyboard at the main menu's settings screen (stubs/Player/Scenes/SettingsMenu.cs): S/W move down and
// up, D/A change a value, Return confirms, Escape goes back. The tests' host runs the game in its own process, as the
// editor does, so the game's restart (it ends the process) leaves the test alive; the test then restarts it.
static class SettingsPlayer
{
	public static MenuSettingsManager Open()
	{
		EngineLoop.hostIsEditor = true;
		// The main menu as it stands when its Options entry is chosen: GeneralManager is up (GoToMenu has run).
		Singleton<FlowControl>.instance.mainNavigationState = MainNavigation.Config;
		new GameObject("GeneralManager").AddComponent<GeneralManager>().initialized = true;
		MenuSettingsManager settings = SettingsMenu.Build(null);
		// The screen is still inactive here, so it cannot read this Return; the Return only joins
		// the player and confirms no row.
		JoinOnKeyboard();
		settings.gameObject.SetActive(true);
		// The screen gets 20 frames after it is activated before the first press is sent.
		EngineLoop.Run(20);
		return settings;
	}

	public static void JoinOnKeyboard()
	{
		// Runs 30 frames, twice the default of Press, before the caller's first press.
		Press(KeyCode.Return, 30);
	}

	/// <summary>
	/// One press and then a run of frames, 15 by default, so that presses sent one after another
	/// reach the menu as separate steps.
	/// </summary>
	public static void Press(KeyCode key, int frames = 15)
	{
		Input.PressKey(key);
		EngineLoop.Run(frames);
	}

	/// <summary>
	/// The key stays down for the given number of frames. One more frame after the release lets the
	/// screen see the key go up. In the volume test, Hold(A, 25) takes the master volume from 100
	/// to 75.
	/// </summary>
	public static void Hold(KeyCode key, int frames)
	{
		Input.SetKey(key, true);
		EngineLoop.Run(frames);
		Input.SetKey(key, false);
		EngineLoop.Run(1);
	}

	// Down to a row of the screen shown, then Return.
	public static void Choose(int row)
	{
		// Presses S row times, so Choose(0) only presses Return; Choose(AudioPage) presses S four
		// times and then Return.
		for (int i = 0; i < row; i++) Press(KeyCode.S);
		Press(KeyCode.Return);
	}

	public static string Shown(MenuSettingsManager settings, string row)
	{
		// The label sits under the child "<row>/Value", for example "Audio/MasterVolume/Value".
		// Transform.Find returns null for a row that is not there, and the GetComponent call then
		// throws.
		return settings.menuGO.transform.Find(row + "/Value").GetComponent<UILabel>().text;
	}

	// A new process over the same save folder: no Wwise values set yet.
	public static FlowControl Restart()
	{
		// Run in this order. Register follows Reset, and clearing rtpcValues means any volume read
		// after this must have been set after the restart.
		EngineLoop.Reset();
		SceneTable.Register();
		AkSoundEngine.rtpcValues.Clear();
		return Singleton<FlowControl>.instance;
	}

	// The intro's IntroWarningsManager, which applies the saved volumes and graphics when the game starts again.
	public static void StartIntro()
	{
		GameObject go = new GameObject("IntroWarnings");
		// The object stays inactive while its fields are filled, so the manager reads them only
		// once go.SetActive(true) runs.
		go.SetActive(false);
		IntroWarningsManager intro = go.AddComponent<IntroWarningsManager>();
		intro.options = new[] { SettingsType.resolution, SettingsType.windowed, SettingsType.quality, SettingsType.done };
		intro.screenModeOptions = new[] { MenuSettingsScreenMode.fullscreen, MenuSettingsScreenMode.windowed, MenuSettingsScreenMode.borderless };
		intro.qualitydata = Resources.Load<QualitySettingsData>("Settings/QualitySettingsData");
		go.SetActive(true);
		EngineLoop.Run(5);
	}
}

public class OptionsTests : EngineTest
{
	/// <summary>
	/// Each page is counted as presses of S from the top of the settings list, the count that
	/// Choose takes.
	/// </summary>
	const int GamePage = 1, GraphicsPage = 3, AudioPage = 4;

	[Fact]
	public void GameOptionsChangedInTheSettingsAreSavedAndBackAfterARestart()
	{
		MenuSettingsManager settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(GamePage);
		Assert.Equal("MEDIUM", SettingsPlayer.Shown(settings, "Game/storyModeDifficulty"));

		// D raises the difficulty from MEDIUM to HARD; S moves to the hazard indicator and D turns
		// it OFF.
		SettingsPlayer.Press(KeyCode.D);
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.D);

		Assert.Equal("HARD", SettingsPlayer.Shown(settings, "Game/storyModeDifficulty"));
		Assert.Equal("OFF", SettingsPlayer.Shown(settings, "Game/hazardIndicator"));
		Assert.Equal(AIDifficultyLevel.Hard, Singleton<FlowControl>.instance.chosenDifficulty);

		FlowControl flow = SettingsPlayer.Restart();

		Assert.Equal(AIDifficultyLevel.Hard, flow.chosenDifficulty);
		Assert.False(flow.GetHazardIndicator());
		// The Twitter indicator was never changed, so it keeps its value of true through the save.
		Assert.True(flow.GetTwitterIndicator());
		settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(GamePage);
		Assert.Equal("HARD", SettingsPlayer.Shown(settings, "Game/storyModeDifficulty"));
		Assert.Equal("OFF", SettingsPlayer.Shown(settings, "Game/hazardIndicator"));
	}

	[Fact]
	public void AVolumeChangedInTheSettingsGoesToWwiseAndIsBackAfterARestart()
	{
		MenuSettingsManager settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(AudioPage);
		Assert.Equal("100", SettingsPlayer.Shown(settings, "Audio/MasterVolume"));

		// Held left, the volume goes down by one each frame.
		SettingsPlayer.Hold(KeyCode.A, 25);

		Assert.Equal("75", SettingsPlayer.Shown(settings, "Audio/MasterVolume"));
		// The slider's value goes to the master RTPC as a float, with no scaling.
		Assert.Equal(75f, AkSoundEngine.rtpcValues["audio_options_volume_master"]);

		FlowControl flow = SettingsPlayer.Restart();
		Assert.Equal(75, flow.GetAudioSettings(SettingsOption.MasterVolume));
		// Music was not touched and still holds its value of 80.
		Assert.Equal(80, flow.GetAudioSettings(SettingsOption.MusicVolume));

		// rtpcValues is empty after the restart, so these values can only come from the intro
		// applying the saved settings.
		SettingsPlayer.StartIntro();

		Assert.Equal(75f, AkSoundEngine.rtpcValues["audio_options_volume_master"]);
		Assert.Equal(80f, AkSoundEngine.rtpcValues["audio_options_volume_music"]);
	}

	[Fact]
	public void GraphicsChangedInTheSettingsAreAppliedOnTheRestartTheyAskFor()
	{
		MenuSettingsManager settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(GraphicsPage);

		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.D);   // resolution: the next 16:9 one after the desktop's 1920 x 1080
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.D);   // windowed
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.A);   // quality presets: VeryHigh, High, Medium, Low
		SettingsPlayer.Press(KeyCode.A);
		SettingsPlayer.Press(KeyCode.A);
		Assert.Equal("2560 X 1440", SettingsPlayer.Shown(settings, "Graphics/resolution"));
		Assert.Equal("Windowed", SettingsPlayer.Shown(settings, "Graphics/fullscreen"));
		Assert.Equal("Low", SettingsPlayer.Shown(settings, "Graphics/lights"));

		// The lights row is row 3 of the page; six more presses of S reach row 9, the Apply row,
		// which Choose(9) also reaches in a later test.
		for (int i = 0; i < 6; i++) SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.Return);   // Apply: the restart warning
		Assert.Equal(MenuSettingsManager.MenuSettingsOptions.popupRestart, settings.actualSettings);
		SettingsPlayer.Press(KeyCode.Return);   // restart
		// The screen is still fullscreen and shadows are still All, so Apply changes neither
		// before the restart.
		Assert.True(Screen.fullScreen);
		Assert.Equal(ShadowQuality.All, QualitySettings.shadows);

		SettingsPlayer.Restart();
		SettingsPlayer.StartIntro();

		// Only StartIntro, running in the new process, applies the saved resolution, window mode
		// and Low preset.
		Assert.Equal(2560, Screen.width);
		Assert.Equal(1440, Screen.height);
		Assert.False(Screen.fullScreen);
		Assert.Equal(ShadowQuality.Disable, QualitySettings.shadows);
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(3, QualitySettings.masterTextureLimit);
		Assert.Equal(1, QualitySettings.pixelLightCount);
		Assert.True(RenderSettings.fog);
	}

	[Fact]
	public void TexturesAndLightsStepOneQualityFromWhatIsStored()
	{
		MenuSettingsManager settings = SettingsPlayer.Open();
		FlowControl flow = Singleton<FlowControl>.instance;
		SettingsPlayer.Choose(GraphicsPage);
		for (int i = 0; i < 6; i++) SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.A);   // textures: VeryHigh -> High
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.D);   // lights: VeryHigh is the top

		Assert.Equal(QualitySettingsCustom.High, flow.GetTextureQuality());
		Assert.Equal(QualitySettingsCustom.VeryHigh, flow.GetLightQuality());
		Assert.Equal("Very High", SettingsPlayer.Shown(settings, "Graphics/lights"));
	}

	[Fact]
	public void LeavingTheGraphicsWithoutApplyingPutsBackWhatTheyShowedAndApplyWithNoChangeAsksForNoRestart()
	{
		MenuSettingsManager settings = SettingsPlayer.Open();
		FlowControl flow = Singleton<FlowControl>.instance;
		SettingsPlayer.Choose(GraphicsPage);
		// Four presses of S reach the shadows row.
		for (int i = 0; i < 4; i++) SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.D);   // shadows off
		Assert.False(flow.GetShadows());

		SettingsPlayer.Press(KeyCode.Escape);

		Assert.Equal(MenuSettingsManager.MenuSettingsOptions.general, settings.actualSettings);
		Assert.True(flow.GetShadows());
		// The restored value is also the one saved, since a new process reads it back as true.
		Assert.True(SettingsPlayer.Restart().GetShadows());

		settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(GraphicsPage);
		// With nothing changed, Apply returns to the general page and opens no restart popup.
		SettingsPlayer.Choose(9);   // Apply

		Assert.Equal(MenuSettingsManager.MenuSettingsOptions.general, settings.actualSettings);
	}

	[Fact]
	public void TheMatchSettingsSaveAndApplyTheHazardIndicatorAndVolumes()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		flow.gameMode = GameModeType.SinglePlayer_IA;
		SettingsManager settings = PausedMatchSettings();
		SettingsPlayer.JoinOnKeyboard();

		// Rows follow the order built in PausedMatchSettings: S goes to the hazard row at index 1,
		// two more presses of S reach music at index 3, and ten held frames of D add 10.
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.D);   // the hazard indicator off
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Press(KeyCode.S);
		SettingsPlayer.Hold(KeyCode.D, 10);   // music 80 -> 90

		Assert.False(flow.GetHazardIndicator());
		Assert.Equal("OFF", settings.options[1].valueLabel.text);
		Assert.Equal(90, flow.GetAudioSettings(SettingsOption.MusicVolume));
		Assert.Equal("90", settings.options[3].valueLabel.text);
		Assert.Equal(90f, AkSoundEngine.rtpcValues["audio_options_volume_music"]);

		flow = SettingsPlayer.Restart();
		flow.gameMode = GameModeType.SinglePlayer_IA;
		// The new settings page applies the saved music volume when it starts, so rtpcValues holds
		// 90 again.
		PausedMatchSettings();

		Assert.False(flow.GetHazardIndicator());
		Assert.Equal(90f, AkSoundEngine.rtpcValues["audio_options_volume_music"]);
	}

	// A match paused on its settings page: the fight engine (not started), hazards, the pause menu and its settings rows:
	// Twitter, hazard, then the six volumes.
	static SettingsManager PausedMatchSettings()
	{
		// UFE is disabled so that it exists for the pause menu while the fight does not start.
		new GameObject("UFE").AddComponent<UFE>().enabled = false;
		new GameObject("Hazards").AddComponent<HazardsManager>();
		PauseManager pause = new GameObject("Pause").AddComponent<PauseManager>();
		pause.pauseState = PauseState.GeneralSettings;

		GameObject go = new GameObject("GeneralSettings");
		// Inactive until the rows and UI_SettingsManager are attached, so both components start
		// with the options already set.
		go.SetActive(false);
		SettingsManager settings = go.AddComponent<SettingsManager>();
		SettingsOption[] rows = { SettingsOption.TwitterIndicator, SettingsOption.HazardIndicator, SettingsOption.MasterVolume,
			SettingsOption.MusicVolume, SettingsOption.AmbientVolume, SettingsOption.AnnouncerVolume, SettingsOption.VoiceVolume, SettingsOption.SFXVolume };
		settings.options = new UI_SettingsItem[rows.Length];
		for (int i = 0; i < rows.Length; i++)
		{
			GameObject row = new GameObject(rows[i].ToString());
			row.transform.SetParent(go.transform);
			settings.options[i] = row.AddComponent<UI_SettingsItem>();
			settings.options[i].settingOption = rows[i];
			settings.options[i].valueLabel = row.AddComponent<UILabel>();
			settings.options[i].volumeSlider = row.AddComponent<UISlider>();
		}
		go.AddComponent<UI_SettingsManager>();
		go.SetActive(true);
		EngineLoop.Run(2);
		return settings;
	}
}
