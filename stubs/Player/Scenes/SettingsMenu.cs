// The main menu's settings screen: MenuSettingsManager with its lists of options, the two controllers' binding screens,
// the rows that show each value, the language ticks and the restart popup. MainMenuScene adds it under its sections.
using UnityEngine;

public static class SettingsMenu
{
	static readonly MenuSettingsManager.MenuSettingsOptions[] pages =
	{
		MenuSettingsManager.MenuSettingsOptions.language, MenuSettingsManager.MenuSettingsOptions.gameSettings,
		MenuSettingsManager.MenuSettingsOptions.buttonSettings, MenuSettingsManager.MenuSettingsOptions.graphicSettings,
		MenuSettingsManager.MenuSettingsOptions.audioSettings, MenuSettingsManager.MenuSettingsOptions.credits,
	};

	// In the order of the language ticks (UI_MenuSettingsScreen.GetActualLanguageIndex): Chinese 4, Polish 5.
	static readonly MenuSettingsManager.MenuSettingsLanguages[] languages =
	{
		MenuSettingsManager.MenuSettingsLanguages.english, MenuSettingsManager.MenuSettingsLanguages.portuguese,
		MenuSettingsManager.MenuSettingsLanguages.spanish, MenuSettingsManager.MenuSettingsLanguages.russian,
		MenuSettingsManager.MenuSettingsLanguages.chinese, MenuSettingsManager.MenuSettingsLanguages.polish,
	};

	// Rows 1 and 2 are the hazard and spitter indicators (MenuSettingsManager.Fire_EnterScreen).
	static readonly MenuSettingsManager.MenuSettingsGame[] gameRows =
	{
		MenuSettingsManager.MenuSettingsGame.storyModeDifficulty, MenuSettingsManager.MenuSettingsGame.hazardIndicator,
		MenuSettingsManager.MenuSettingsGame.spitter, MenuSettingsManager.MenuSettingsGame.reorder,
	};

	// The rows StartGraphics names: aspect ratio 0, resolution 1, screen mode 2, quality preset 3, shadows 4,
	// textures 6, lights 8; Apply last.
	static readonly MenuSettingsManager.MenuSettingsGraphics[] graphicsRows =
	{
		MenuSettingsManager.MenuSettingsGraphics.aspectRatio, MenuSettingsManager.MenuSettingsGraphics.resolution,
		MenuSettingsManager.MenuSettingsGraphics.fullscreen, MenuSettingsManager.MenuSettingsGraphics.graphics,
		MenuSettingsManager.MenuSettingsGraphics.shadows, MenuSettingsManager.MenuSettingsGraphics.vsync,
		MenuSettingsManager.MenuSettingsGraphics.texture, MenuSettingsManager.MenuSettingsGraphics.fog,
		MenuSettingsManager.MenuSettingsGraphics.lights, MenuSettingsManager.MenuSettingsGraphics.apply,
	};

	// Builds the screen inactive under parent (GeneralManager opens it) and returns its manager.
	public static MenuSettingsManager Build(Transform parent)
	{
		GameObject go = Obj("Settings", parent, false);
		MenuSettingsManager settings = go.AddComponent<MenuSettingsManager>();
		settings.menuGO = Obj("SettingsMenu", go.transform, false);
		settings.uiroot = go.transform.root.gameObject;
		settings.settingsOptions = (MenuSettingsManager.MenuSettingsOptions[])pages.Clone();
		settings.languageOptions = (MenuSettingsManager.MenuSettingsLanguages[])languages.Clone();
		settings.gameOptions = (MenuSettingsManager.MenuSettingsGame[])gameRows.Clone();
		settings.difficulty = new[] { AIDifficultyLevel.Easy, AIDifficultyLevel.Normal, AIDifficultyLevel.Hard };
		settings.graphicsOptions = (MenuSettingsManager.MenuSettingsGraphics[])graphicsRows.Clone();
		settings.screenModeOptions = new[] { MenuSettingsScreenMode.fullscreen, MenuSettingsScreenMode.windowed, MenuSettingsScreenMode.borderless };
		settings.qualitydata = Resources.Load<QualitySettingsData>("Settings/QualitySettingsData");
		settings.uifont = Resources.Load<UI_ChangeFont>("NGUIFonts/ChangeFont");

		// The controls page with the binding controllers of controller 0 and 1; AudioUIMenuSettings hears them on this object.
		ControlsMenu.Build(go.transform);
		go.AddComponent<AudioUIMenuSettings>();

		Transform menu = settings.menuGO.transform;
		UI_MenuSettingsScreen screen = go.AddComponent<UI_MenuSettingsScreen>();
		screen.menusettingsanim = go.AddComponent<Animator>();
		screen.menuitems = Rows(Obj("Main", menu).transform, pages);
		screen.languageItems = Rows(Obj("Language", menu).transform, languages);
		screen.checksLanguage = new GameObject[languages.Length];
		for (int i = 0; i < languages.Length; i++)
			screen.checksLanguage[i] = Obj("Tick", screen.languageItems[i].transform, false);
		screen.gameItems = Rows(Obj("Game", menu).transform, gameRows);
		screen.graphicItems = Rows(Obj("Graphics", menu).transform, graphicsRows);

		Transform audio = Obj("Audio", menu).transform;
		screen.audioItems = new UI_SettingsItem[settings.audioOptions.Length];
		for (int i = 0; i < screen.audioItems.Length; i++)
		{
			GameObject row = Obj(settings.audioOptions[i].ToString(), audio);
			row.AddComponent<Animator>();
			UI_SettingsItem item = row.AddComponent<UI_SettingsItem>();
			item.settingOption = settings.audioOptions[i];
			item.valueLabel = Obj("Value", row.transform).AddComponent<UILabel>();
			item.volumeSlider = Obj("Slider", row.transform).AddComponent<UISlider>();
			screen.audioItems[i] = item;
		}

		GameObject popup = Obj("Popup", menu);
		screen.popupAnim = popup.AddComponent<Animator>();
		screen.titlePopupLabel = Obj("Title", popup.transform).AddComponent<UILabel>();
		return settings;
	}

	// One row per option, named after it, with the label that shows its value.
	static UI_MenuSettingsItem[] Rows<T>(Transform page, T[] options)
	{
		UI_MenuSettingsItem[] rows = new UI_MenuSettingsItem[options.Length];
		for (int i = 0; i < options.Length; i++)
		{
			GameObject row = Obj(options[i].ToString(), page);
			row.AddComponent<Animator>();
			rows[i] = row.AddComponent<UI_MenuSettingsItem>();
			rows[i].valueLabel = Obj("Value", row.transform).AddComponent<UILabel>();
		}
		return rows;
	}

	static GameObject Obj(string name, Transform parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		go.SetActive(active);
		return go;
	}
}
