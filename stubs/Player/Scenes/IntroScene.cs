// Scene 0, Intro: Steam (SteamManager), the first-run settings screen, the intro and vignette videos and the demo/tutorial
// prompts (IntroWarningsManager); the saved language's fonts.
using UnityEngine;
using static SceneParts;

public static class IntroScene
{
	public static void Build()
	{
		// Steam starts with the first scene, before the flow reads the save (a signed-in user's is in its <steamid>/ folder).
		Obj("SteamManager").AddComponent<SteamManager>();
		GameObject root = Obj("IntroWarnings");
		IntroWarningsManager manager = root.AddComponent<IntroWarningsManager>();
		manager.options = new[] { SettingsType.resolution, SettingsType.windowed, SettingsType.quality, SettingsType.done };
		manager.screenModeOptions = new[] { MenuSettingsScreenMode.fullscreen, MenuSettingsScreenMode.windowed, MenuSettingsScreenMode.borderless };
		manager.qualitydata = Resources.Load<QualitySettingsData>("Settings/QualitySettingsData");

		UI_IntroWarnings ui = root.AddComponent<UI_IntroWarnings>();
		root.AddComponent<AudioUIWarningScene>();
		ui.introanim = Anim("IntroFlux", root.transform);
		ui.settingsanim = Anim("SettingsPanel", root.transform);
		ui.demoAnimator = Anim("DemoPopup", root.transform);
		ui.telaoAnim = Anim("Telao", root.transform);
		ui.crimoviemanager = Add<CriManaMovieMaterial>("Movie", root.transform);

		// One row per option: the value label the manager writes, and the Hover animator.
		ui.settingsItems = new UI_WarningSettingsItem[manager.options.Length];
		for (int i = 0; i < manager.options.Length; i++)
		{
			GameObject row = Obj("Setting_" + manager.options[i], ui.settingsanim.transform);
			row.AddComponent<Animator>();
			UI_WarningSettingsItem item = row.AddComponent<UI_WarningSettingsItem>();
			item.type = manager.options[i];
			item.valueLabel = Label("Value", row.transform);
			ui.settingsItems[i] = item;
		}

		Obj("IntroHelper").AddComponent<IntroHelper>();
		// As the game starts, the saved language's fonts (the language change restarts the game).
		GameObject fonts = Obj("FontStarter", null, false);
		fonts.AddComponent<UI_ChangeFontStarter>().uiFont = Resources.Load<UI_ChangeFont>("NGUIFonts/ChangeFont");
		fonts.SetActive(true);
	}
}
