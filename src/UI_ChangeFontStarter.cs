/*
 * Applies the saved interface language to the font switcher shortly after the object wakes. Awake
 * reads the stored language and starts a coroutine that passes it to uiFont after a quarter
 * second. Nothing happens if uiFont is not assigned.
 */
using UnityEngine;
using System.Collections;

public class UI_ChangeFontStarter : MonoBehaviour {

	public UI_ChangeFont	uiFont;

	void Awake () {

		if (uiFont == null) {
			return;
		}

		SelectLanguage ();

	}

	void SelectLanguage () {

		// Any stored value outside the six listed languages hits the default case, so the fonts
		// are left as they are.
		Languages _lang = SaveLoadLanguage.load ();
		switch (_lang) {
		case Languages.English:
			StartCoroutine (DelayedFonts (Languages.English));
			break;
		case Languages.Portuguese:
			StartCoroutine (DelayedFonts (Languages.Portuguese));
			break;
		case Languages.Spanish:
			StartCoroutine (DelayedFonts (Languages.Spanish));
			break;
		case Languages.Russian:
			StartCoroutine (DelayedFonts (Languages.Russian));
			break;
		case Languages.Polish:
			StartCoroutine (DelayedFonts (Languages.Polish));
			break;
		case Languages.Chinese:
			StartCoroutine (DelayedFonts (Languages.Chinese));
			break;
		default:
			break;
		}

	}

	IEnumerator DelayedFonts (Languages _language) {
		// The font change waits 0.25 s of scaled game time, so a time scale of zero would hold it
		// back.
		yield return new WaitForSeconds (0.25f);
		uiFont.ChangeFontReference (_language);
	}

}
