/*
 * Drives the settings menu visuals from events raised by the MenuSettingsManager on the same
 * GameObject: panel animations, item highlight and selection, value labels, language check marks
 * and restart popups. Awake subscribes every handler and OnDestroy removes them. Each event
 * reports the active panel as a MenuSettingsOptions value plus an index, and the handler picks the
 * item array for that panel. lastIndex is one field shared by all panels and holds the currently
 * highlighted item of whichever panel is active. Picking an entry in the general menu closes the
 * main panel and opens the chosen panel 0.2 s later; leaving a panel closes it and reopens main
 * after the same delay.
 */
using UnityEngine;
using System.Collections;

public class UI_MenuSettingsScreen : MonoBehaviour
{

	/// <summary>
	/// Animator trigger hashes are computed once per instance, so the handlers pass ints to
	/// SetTrigger instead of hashing a string on every call.
	/// </summary>
	int a_openmain = Animator.StringToHash("openmain");
	int a_closemain = Animator.StringToHash("closemain");

	int a_openaudio = Animator.StringToHash("openaudio");
	int a_closeaudio = Animator.StringToHash("closeaudio");

	int a_openbinding = Animator.StringToHash("openbinding");
	int a_closebinding = Animator.StringToHash("closebinding");

	int a_opengame = Animator.StringToHash("opengame");
	int a_closegame = Animator.StringToHash("closegame");

	int a_opengraphic = Animator.StringToHash("opengraphic");
	int a_closegraphic = Animator.StringToHash("closegraphic");

	int a_openlanguage = Animator.StringToHash("openlanguage");
	int a_closelanguage = Animator.StringToHash("closelanguage");

	int a_openp2binding = Animator.StringToHash("openp2binding");
	int a_closep2binding = Animator.StringToHash("closep2binding");

	int a_OkOpen = Animator.StringToHash("OkOpen");
	int a_DecisionOpen  = Animator.StringToHash("DecisionOpen");
	int a_DecisionClose = Animator.StringToHash("DecisionClose");

	/// <summary>
	/// Taken from the same GameObject in Awake; if that component is absent the subscriptions there
	/// throw.
	/// </summary>
	private MenuSettingsManager settingsmanager;
	public UI_MenuSettingsItem[] menuitems;
	public UI_MenuSettingsItem[] languageItems;
	public UI_MenuSettingsItem[] gameItems;
	public UI_MenuSettingsItem[] graphicItems;
	public UI_SettingsItem[] audioItems;
	public GameObject[] checksLanguage;
	public Animator menusettingsanim;
	/// <summary>
	/// Index of the highlighted item in the active panel's array; OnChangeSelected unhighlights
	/// this slot before moving on, so it must be valid for the array of the panel in use.
	/// </summary>
	int lastIndex;
	LanguageManager lang;
	public Animator popupAnim;
	public UILabel titlePopupLabel;

	/// <summary>
	/// Row keys passed to lang.UIGetRow to fetch localized label text.
	/// </summary>
	readonly string on = "set15";
	readonly string off = "set16";

	readonly string veryLow = "set9";
	readonly string low = "set10";
	readonly string medium = "set11";
	readonly string high = "set12";
	readonly string veryHigh = "set13";
	readonly string custom = "btn_nav5";

	readonly string fullscreen = "set7";
	readonly string windowed = "set8";
	readonly string borderless = "set38";


	readonly string veryeasy = "";
	readonly string easy = "extra50";
	readonly string mediumDifficulty = "extra51";
	readonly string hard = "extra52";
	readonly string veryhard = "";
    readonly string restart = "set36";
    /// <summary>
    /// Slot in checksLanguage currently marked; -1 means no mark has been recorded yet.
    /// </summary>
    private int _lastlanguageselectedIndex = -1;
	// Use this for initialization
	void Awake()
	{
		settingsmanager = GetComponent<MenuSettingsManager>();

		settingsmanager.OnChangeSelected += settingsmanager_OnChangeSelected;
		settingsmanager.OnEnterScreen += settingsmanager_OnEnterScreen;
		settingsmanager.OnExitScreen += settingsmanager_OnExitScreen;
		settingsmanager.OnSelectButton += settingsmanager_OnSelectButton;

		settingsmanager.OnResetAll += settingsmanager_OnResetAll;
		settingsmanager.OnIndicatorValueChange += settingsmanager_OnIndicatorValueChange;
		settingsmanager.OnChangeDifficulty += settingsmanager_OnChangeDifficulty;
		settingsmanager.OnChangeResolution += settingsmanager_OnChangeResolution;
		settingsmanager.OnChangeQuality += settingsmanager_OnChangeQuality;
		settingsmanager.OnChangeFullScreen += settingsmanager_OnChangeFullScreen;
		settingsmanager.OnVolumeValueChange += settingsmanager_OnVolumeValueChange;
		settingsmanager.OnChangeAspectRatio += settingsmanager_OnChangeAspectRatio;
		settingsmanager.OnP2Binding += settingsmanager_OnP2Binding;
        settingsmanager.OnPopupForceRestart += settingsmanager_OnPopupForceRestart;
        settingsmanager.OnPopupWarningCancel += settingsmanager_OnPopupWarningCancel;
        settingsmanager.OnPopupWarningRestart += settingsmanager_OnPopupWarningRestart;


		lang = new LanguageManager();
	}

    /// <summary>
    /// Shows the decision popup with the localized restart title.
    /// </summary>
    void settingsmanager_OnPopupWarningRestart()
    {
		// The animator is enabled before the trigger so it runs and consumes it.
		popupAnim.enabled = true;
		popupAnim.SetTrigger(a_DecisionOpen);
		titlePopupLabel.text = lang.UIGetRow(restart)._TEXT;
    }

    /// <summary>
    /// Closes the decision popup and puts the language check mark back on the saved language, so a
    /// cancelled change leaves the display matching the stored setting.
    /// </summary>
    void settingsmanager_OnPopupWarningCancel()
    {
        popupAnim.enabled = true;
        popupAnim.SetTrigger(a_DecisionClose);
        for (int i = 0; i < checksLanguage.Length; i++) {
            checksLanguage[i].SetActive(false);
        }
        checksLanguage[GetActualLanguageIndex()].SetActive(true);
		_lastlanguageselectedIndex =  GetActualLanguageIndex();
    }

    /// <summary>
    /// Shows the popup through its OkOpen trigger, with the same restart title as the warning
    /// popup.
    /// </summary>
    void settingsmanager_OnPopupForceRestart()
    {
		popupAnim.enabled = true;
		popupAnim.SetTrigger(a_OkOpen);
		titlePopupLabel.text = lang.UIGetRow(restart)._TEXT;

    }

    /// <summary>
    /// Detaches each handler added in Awake so the manager stops calling into this component once
    /// it is destroyed.
    /// </summary>
    void OnDestroy()
	{
		settingsmanager.OnChangeSelected -= settingsmanager_OnChangeSelected;
		settingsmanager.OnEnterScreen -= settingsmanager_OnEnterScreen;
		settingsmanager.OnExitScreen -= settingsmanager_OnExitScreen;
		settingsmanager.OnSelectButton -= settingsmanager_OnSelectButton;

		settingsmanager.OnResetAll -= settingsmanager_OnResetAll;
		settingsmanager.OnIndicatorValueChange -= settingsmanager_OnIndicatorValueChange;
		settingsmanager.OnChangeDifficulty -= settingsmanager_OnChangeDifficulty;
		settingsmanager.OnChangeResolution -= settingsmanager_OnChangeResolution;
		settingsmanager.OnChangeQuality -= settingsmanager_OnChangeQuality;
		settingsmanager.OnChangeFullScreen -= settingsmanager_OnChangeFullScreen;
		settingsmanager.OnVolumeValueChange -= settingsmanager_OnVolumeValueChange;
		settingsmanager.OnChangeAspectRatio -= settingsmanager_OnChangeAspectRatio;
		settingsmanager.OnP2Binding -= settingsmanager_OnP2Binding;
		settingsmanager.OnPopupForceRestart -= settingsmanager_OnPopupForceRestart;
		settingsmanager.OnPopupWarningCancel -= settingsmanager_OnPopupWarningCancel;
		settingsmanager.OnPopupWarningRestart -= settingsmanager_OnPopupWarningRestart;
	}

	void settingsmanager_OnP2Binding(bool open)
	{
		if(open)
		{
			menusettingsanim.SetTrigger(a_openp2binding);
		}
		else
		{
			menusettingsanim.SetTrigger(a_closep2binding);

		}
	}

	/// <summary>
	/// Aspect ratios without a case leave the string empty, so the item shows blank text.
	/// </summary>
	void settingsmanager_OnChangeAspectRatio(int _index, AspectRatio _value)
	{
		string aspectRatioString = string.Empty;
		switch (_value)
		{
			case AspectRatio.AR16_9:
				aspectRatioString = "16:9";
				break;
			case AspectRatio.AR16_10:
				aspectRatioString = "16:10";
				break;
			case AspectRatio.AR21_9:
				aspectRatioString = "21:9";
				break;
			default:
				break;
		}
		graphicItems[_index].ChangeValue(aspectRatioString);
	}

	/// <summary>
	/// Impossible, Training and any unlisted level leave s empty; the result always goes to
	/// gameItems[0], whatever index the difficulty item has elsewhere.
	/// </summary>
	void settingsmanager_OnChangeDifficulty(AIDifficultyLevel difficulty)
	{
		string s = string.Empty;
		switch (difficulty)
		{
			case AIDifficultyLevel.Easy:
				s = lang.UIGetRow(easy)._TEXT;
				break;
			case AIDifficultyLevel.Normal:
				s = lang.UIGetRow(mediumDifficulty)._TEXT;
				break;
			case AIDifficultyLevel.Hard:
				s = lang.UIGetRow(hard)._TEXT;
				break;
			case AIDifficultyLevel.Impossible:
				break;
			case AIDifficultyLevel.Training:
				break;
			default:
				break;
		}
		gameItems[0].ChangeValue(s);
	}

	void settingsmanager_OnVolumeValueChange(int _value, int _index)
	{
		audioItems[_index].ChangeValue(_value);
	}

	/// <summary>
	/// Picks the localized label for the screen mode; an unlisted mode writes an empty string.
	/// </summary>
	void settingsmanager_OnChangeFullScreen(int _index, MenuSettingsScreenMode _value)
	{
		string mode = string.Empty;
		switch (_value)
		{
			case MenuSettingsScreenMode.fullscreen:
				mode = lang.UIGetRow(fullscreen)._TEXT;
				break;
			case MenuSettingsScreenMode.windowed:
				mode = lang.UIGetRow(windowed)._TEXT;
				break;
			case MenuSettingsScreenMode.borderless:
				mode = lang.UIGetRow(borderless)._TEXT;
				break;
			default:
				break;
		}
		graphicItems[_index].ChangeValue(mode);
	}

	/// <summary>
	/// Unlisted quality values fall back to the medium label instead of an empty one.
	/// </summary>
	void settingsmanager_OnChangeQuality(int _index, QualitySettingsCustom _value)
	{
		string text = string.Empty;
		switch (_value)
		{
			case QualitySettingsCustom.VeryLow:
				text = lang.UIGetRow(veryLow)._TEXT;
				break;
			case QualitySettingsCustom.Low:
				text = lang.UIGetRow(low)._TEXT;
				break;
			case QualitySettingsCustom.Medium:
				text = lang.UIGetRow(medium)._TEXT;
				break;
			case QualitySettingsCustom.High:
				text = lang.UIGetRow(high)._TEXT;
				break;
			case QualitySettingsCustom.VeryHigh:
				text = lang.UIGetRow(veryHigh)._TEXT;
				break;
			case QualitySettingsCustom.Custom:
				text = lang.UIGetRow(custom)._TEXT;
				break;
			default:
				text = lang.UIGetRow(medium)._TEXT;
				break;
		}
		graphicItems[_index].ChangeValue(text);
    }
	/// <summary>
	/// Example: a resolution of (1920, 1080) shows as "1920 X 1080".
	/// </summary>
	void settingsmanager_OnChangeResolution(int _index, Vector2 _resolution)
	{
		graphicItems[_index].ChangeValue(_resolution.x + " X " + _resolution.y);
	}

	/// <summary>
	/// Only the game and graphic panels have on/off items here; the bool picks the localized on or
	/// off text for the item at _index, and other panels are ignored.
	/// </summary>
	void settingsmanager_OnIndicatorValueChange(bool _value, int _index, MenuSettingsManager.MenuSettingsOptions actualSettings)
	{
		string text = string.Empty;
		switch (actualSettings)
		{
		    case MenuSettingsManager.MenuSettingsOptions.language:
				break;
			case MenuSettingsManager.MenuSettingsOptions.gameSettings:
				text = string.Empty;
				if (_value)
					text = lang.UIGetRow(on)._TEXT;
				else
					text = lang.UIGetRow(off)._TEXT;
				gameItems[_index].ChangeValue(text);
				
				break;
			case MenuSettingsManager.MenuSettingsOptions.buttonSettings:
				break;
			case MenuSettingsManager.MenuSettingsOptions.graphicSettings:
				text = string.Empty;
				if (_value)
					text = lang.UIGetRow(on)._TEXT;
				else
					text = lang.UIGetRow(off)._TEXT;
				graphicItems[_index].ChangeValue(text);
				
				break;
			case MenuSettingsManager.MenuSettingsOptions.audioSettings:
				break;
			case MenuSettingsManager.MenuSettingsOptions.general:
				break;
			default:
				break;
		}
		
	}

	/// <summary>
	/// Ignores both arguments: closes the main panel and clears highlights in the language, game
	/// and graphic lists.
	/// </summary>
	void settingsmanager_OnResetAll(int navigationIndex, MenuSettingsManager.MenuSettingsOptions actualSettings)
	{
		menusettingsanim.SetTrigger(a_closemain);
		Reset();
	}

	void settingsmanager_OnSelectButton(int navigationIndex, MenuSettingsManager.MenuSettingsOptions actualSettings)
	{
		
		
		switch (actualSettings)
		{
			// All check marks are cleared first, so only the chosen language ends up marked.
			// Example: navigationIndex 2 selects languageItems[2], shows checksLanguage[2] and
			// records 2.
			case MenuSettingsManager.MenuSettingsOptions.language:

				for (int i = 0; i < checksLanguage.Length; i++)
				{
					checksLanguage[i].SetActive(false);
				}
				if(_lastlanguageselectedIndex >= 0)
				{
					checksLanguage[_lastlanguageselectedIndex].SetActive(false);
				}
				languageItems[navigationIndex].Select();
				checksLanguage[navigationIndex].SetActive(true);
				_lastlanguageselectedIndex = navigationIndex;
				break;
			case MenuSettingsManager.MenuSettingsOptions.gameSettings:
				gameItems[navigationIndex].Select();
				break;
			case MenuSettingsManager.MenuSettingsOptions.buttonSettings:
				break;
			case MenuSettingsManager.MenuSettingsOptions.graphicSettings:
				graphicItems[navigationIndex].Select();
				break;
			case MenuSettingsManager.MenuSettingsOptions.audioSettings:
				break;
			// Selecting a main menu entry closes the main panel and starts the coroutine that
			// opens the chosen panel once that close has had 0.2 s to play.
			case MenuSettingsManager.MenuSettingsOptions.general:
				menuitems[navigationIndex].Select();
				lastIndex = navigationIndex;

				menusettingsanim.SetTrigger(a_closemain);
				StartCoroutine(DelyaedOpenWindows(0.2f, lastIndex));

				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Looks up which panel the main menu entry at _index leads to through
	/// settingsmanager.settingsOptions; an entry mapping to general or any unlisted option fires no
	/// trigger.
	/// </summary>
	IEnumerator DelyaedOpenWindows(float _delay, int _index)
	{
		yield return new WaitForSeconds(_delay);

				switch (settingsmanager.settingsOptions[_index])
				{
					case MenuSettingsManager.MenuSettingsOptions.language:
						menusettingsanim.SetTrigger(a_openlanguage);
						break;
					case MenuSettingsManager.MenuSettingsOptions.gameSettings:
						menusettingsanim.SetTrigger(a_opengame);
						break;
					case MenuSettingsManager.MenuSettingsOptions.buttonSettings:
						menusettingsanim.SetTrigger(a_openbinding);
						break;
					case MenuSettingsManager.MenuSettingsOptions.graphicSettings:
						menusettingsanim.SetTrigger(a_opengraphic);
						break;
					case MenuSettingsManager.MenuSettingsOptions.audioSettings:
						menusettingsanim.SetTrigger(a_openaudio);
						break;
				}

	}

	/// <summary>
	/// Each sub-panel closes itself, schedules OpenMain after 0.2 s and resets lastIndex to 0 so
	/// the next panel's highlight bookkeeping starts from the first slot; leaving general only
	/// closes main.
	/// </summary>
	void settingsmanager_OnExitScreen(int navigationIndex, MenuSettingsManager.MenuSettingsOptions actualSettings)
	{
		switch (actualSettings)
		{
			case MenuSettingsManager.MenuSettingsOptions.language:
				menusettingsanim.SetTrigger(a_closelanguage);

				// Invoke finds the method by its name string, so renaming OpenMain would silently
				// stop main from reopening.
				Invoke("OpenMain", 0.2f);


				lastIndex = 0;

				break;
			case MenuSettingsManager.MenuSettingsOptions.gameSettings:
				menusettingsanim.SetTrigger(a_closegame);

				Invoke("OpenMain", 0.2f);

				lastIndex = 0;

				break;
			case MenuSettingsManager.MenuSettingsOptions.buttonSettings:
				menusettingsanim.SetTrigger(a_closebinding);

				Invoke("OpenMain", 0.2f);

				lastIndex = 0;

				break;
			case MenuSettingsManager.MenuSettingsOptions.graphicSettings:
				menusettingsanim.SetTrigger(a_closegraphic);

				Invoke("OpenMain", 0.2f);


				lastIndex = 0;

				break;
			case MenuSettingsManager.MenuSettingsOptions.audioSettings:
				menusettingsanim.SetTrigger(a_closeaudio);

				Invoke("OpenMain", 0.2f);


				lastIndex = 0;

				break;
			case MenuSettingsManager.MenuSettingsOptions.general:
				
				menusettingsanim.SetTrigger(a_closemain);

				lastIndex = 0;

				break;
			default:
				break;
		}
		// Runs for every panel, clearing the language, game and graphic highlights; audio and main
		// menu highlights are not touched here.
		Reset();
	}

	/// <summary>
	/// Unhighlights every main menu item; called when any panel is entered.
	/// </summary>
	void ResetGeneral()
	{
		for (int i = 0; i < menuitems.Length; i++)
		{
			menuitems[i].Highlight(false);
		}
	}

	void Reset()
	{
		for (int i = 0; i < languageItems.Length; i++)
		{
			languageItems[i].Highlight(false);
		}

		for (int i = 0; i < gameItems.Length; i++)
		{
			gameItems[i].Highlight(false);
		}

		for (int i = 0; i < graphicItems.Length; i++)
		{
			graphicItems[i].Highlight(false);
		}
	}

	void OpenMain()
	{
		menusettingsanim.SetTrigger(a_openmain);
	}

	/// <summary>
	/// Clears the main menu highlight, then highlights the entry item of the panel being entered
	/// and records it in lastIndex; the button settings panel does nothing here.
	/// </summary>
	void settingsmanager_OnEnterScreen(int navigationIndex, MenuSettingsManager.MenuSettingsOptions actualSettings)
	{
		ResetGeneral();

		switch (actualSettings)
		{
			case MenuSettingsManager.MenuSettingsOptions.language:
				languageItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
				// Marks the saved language on entry and syncs _lastlanguageselectedIndex to it.
				checksLanguage[GetActualLanguageIndex()].SetActive(true);
				_lastlanguageselectedIndex = GetActualLanguageIndex();
				break;
			case MenuSettingsManager.MenuSettingsOptions.gameSettings:
				gameItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;

				break;
			case MenuSettingsManager.MenuSettingsOptions.buttonSettings:
				break;
			case MenuSettingsManager.MenuSettingsOptions.graphicSettings:
				graphicItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
			
				break;
			case MenuSettingsManager.MenuSettingsOptions.audioSettings:
				audioItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;

				break;
			case MenuSettingsManager.MenuSettingsOptions.general:
				menuitems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
			
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Maps the saved language to its slot in checksLanguage, so that array must be ordered
	/// English, Portuguese, Spanish, Russian, Chinese, Polish. English and any unlisted language
	/// give 0.
	/// </summary>
	int GetActualLanguageIndex()
	{
		int index = 0;
		switch (SaveLoadLanguage.load())
		{
			case Languages.Portuguese:
				index = 1;
				break;
			case Languages.English:
				index = 0;
				break;
			case Languages.Spanish:
				index = 2;
				break;
			case Languages.Russian:
				index = 3;
				break;
			case Languages.Polish:
				index = 5;
				break;
			case Languages.Chinese:
				index = 4;
				break;
			default:
				break;
		}
		return index;
	}



	/// <summary>
	/// Moves the highlight within the active panel from lastIndex to navigationIndex. Example: on
	/// the graphic panel with lastIndex 1 and navigationIndex 3, graphicItems[1] is unhighlighted,
	/// graphicItems[3] highlighted and lastIndex becomes 3.
	/// </summary>
	void settingsmanager_OnChangeSelected(int navigationIndex, MenuSettingsManager.MenuSettingsOptions actualSettings)
	{
		switch (actualSettings)
		{
			case MenuSettingsManager.MenuSettingsOptions.language:
				languageItems[lastIndex].Highlight(false);
				languageItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
				break;
			case MenuSettingsManager.MenuSettingsOptions.gameSettings:
				gameItems[lastIndex].Highlight(false);
				gameItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
				break;
			case MenuSettingsManager.MenuSettingsOptions.buttonSettings:
				break;
			case MenuSettingsManager.MenuSettingsOptions.graphicSettings:
				graphicItems[lastIndex].Highlight(false);
				graphicItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
				break;
			case MenuSettingsManager.MenuSettingsOptions.audioSettings:
				audioItems[lastIndex].Highlight(false);
				audioItems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
				break;
			case MenuSettingsManager.MenuSettingsOptions.general:
				menuitems[lastIndex].Highlight(false);
				menuitems[navigationIndex].Highlight(true);
				lastIndex = navigationIndex;
				break;
			default:
				break;
		}
	}
}
