/*
 * Checks when a picked language takes effect and where it comes from: labels made by Label resolve
 * their text by object name, SettingsPlayer drives the settings menu, and StartFonts reloads the
 * first scene so the font swap runs. Each test starts with the UI culture forced to en-US, so a
 * missing saved language falls back to English. Dispose restores the runner's culture before the
 * engine cleanup.
 */
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The language: labels (ChangeLabelLanguage) take their text from the Google2u table of the saved language, else of the
// system's; as the game starts (the Intro scene), UI_ChangeFontStarter points the two reference fonts at that language's
// fonts (src/Resources/NGUIFonts).
public class LanguageTests : EngineTest, IDisposable
{
	/// <summary>
	/// Index of the language page for SettingsPlayer.Choose; the Choose calls made after it pick
	/// rows within that page.
	/// </summary>
	const int LanguagePage = 0;
	/// <summary>
	/// Field initializers run before the constructor body, so this captures the runner's culture
	/// before it is overwritten.
	/// </summary>
	readonly CultureInfo systemCulture = Thread.CurrentThread.CurrentUICulture;

	public LanguageTests()
	{
		Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
	}

	void IDisposable.Dispose()
	{
		Thread.CurrentThread.CurrentUICulture = systemCulture;
		// There is no parameterless Dispose in this class, so this call reaches EngineTest's
		// cleanup once the culture is back.
		Dispose();
	}

	// A label named after its row of the table, as the menus' labels are.
	static UILabel Label(string key)
	{
		// The object's name is the key that ChangeLabelLanguage looks up, so the text depends only
		// on the key and the active language.
		GameObject go = new GameObject(key);
		UILabel label = go.AddComponent<UILabel>();
		go.AddComponent<ChangeLabelLanguage>();
		return label;
	}

	static UI_ChangeFont StartFonts()
	{
		// Runs 20 frames after the load so that the starter has already swapped the fonts when the
		// asset is read.
		SceneManager.LoadScene(0);
		EngineLoop.Run(20);
		// This is the shared asset the starter changed, so its reference fonts' replacement fields
		// show the chosen language.
		return Resources.Load<UI_ChangeFont>("NGUIFonts/ChangeFont");
	}

	static UIFont Font(string name)
	{
		return Resources.Load<UIFont>("NGUIFonts/" + name);
	}

	[Fact]
	public void TheLanguagePickedInTheSettingsSetsTheLabelsAndFontsAfterTheRestart()
	{
		Assert.Equal("Options", Label("btn_options").text);
		MenuSettingsManager settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(LanguagePage);
		Assert.True(settings.menuGO.transform.Find("Language/english/Tick").gameObject.activeSelf);

		// Choosing a language other than the one in use opens the restart warning instead of
		// switching at once.
		SettingsPlayer.Choose(3);   // Russian: the restart warning
		Assert.Equal(MenuSettingsManager.MenuSettingsOptions.popupWarning, settings.actualSettings);
		Assert.Equal("It will be necessary to restart the game.", settings.menuGO.transform.Find("Popup/Title").GetComponent<UILabel>().text);
		SettingsPlayer.Press(KeyCode.Return);   // restart

		// The saved choice outlives the restart, so from here on labels and fonts follow Russian,
		// and the label shows its key instead of English text.
		SettingsPlayer.Restart();

		Assert.Equal("btn_options", Label("btn_options").text);
		UI_ChangeFont fonts = StartFonts();
		Assert.Same(Font("Font_Russian_T1"), fonts.ReferenceType1Font.replacement);
		Assert.Same(Font("Font_Russian_T2"), fonts.ReferenceType2Font.replacement);
		settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(LanguagePage);
		Assert.True(settings.menuGO.transform.Find("Language/russian/Tick").gameObject.activeSelf);
		Assert.False(settings.menuGO.transform.Find("Language/english/Tick").gameObject.activeSelf);
	}

	[Fact]
	public void ASavedPolishShowsTheEnglishTexts()
	{
		// Index 4 is saved directly, without the menu.
		Singleton<FlowControl>.instance.SetLanguageData(4);   // Polish

		Assert.Equal("Options", Label("btn_options").text);
	}

	[Fact]
	public void WithNoLanguageSavedTheSystemsIsUsed()
	{
		Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");

		Assert.Equal("btn_options", Label("btn_options").text);
		UI_ChangeFont fonts = StartFonts();
		Assert.Same(Font("Font_Chinese_T1"), fonts.ReferenceType1Font.replacement);
		// The Chinese fonts came from the system culture alone, because nothing was written under
		// the Language key.
		Assert.False(Singleton<FlowControl>.instance.CheckLanguageDataKey("Language"));

		// With nothing saved, changing the culture at run time changes the text of labels made
		// afterwards.
		Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
		Assert.Equal("Options", Label("btn_options").text);
	}

	[Fact]
	public void PickingTheLanguageInUseOrCancellingTheWarningKeepsTheLanguage()
	{
		MenuSettingsManager settings = SettingsPlayer.Open();
		SettingsPlayer.Choose(LanguagePage);

		// Confirming the ticked language keeps the menu on the language page and raises no
		// warning.
		SettingsPlayer.Press(KeyCode.Return);   // English, in use
		Assert.Equal(MenuSettingsManager.MenuSettingsOptions.language, settings.actualSettings);

		SettingsPlayer.Choose(2);   // Spanish: the restart warning
		// Escape dismisses the warning, so nothing is saved and the tick stays on English.
		SettingsPlayer.Press(KeyCode.Escape);

		Assert.Equal(MenuSettingsManager.MenuSettingsOptions.language, settings.actualSettings);
		Assert.True(settings.menuGO.transform.Find("Language/english/Tick").gameObject.activeSelf);
		Assert.False(settings.menuGO.transform.Find("Language/spanish/Tick").gameObject.activeSelf);
		Assert.False(Singleton<FlowControl>.instance.CheckLanguageDataKey("Language"));
		Assert.Equal("Options", Label("btn_options").text);
	}
}
