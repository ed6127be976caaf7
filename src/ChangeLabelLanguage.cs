/*
 * Fills a UILabel, or a TextMesh when isThreeDText is set, with the UI-sheet text for the saved
 * language. Awake runs Change once. Calling Change again builds a new LanguageManager, so a newly
 * saved language shows up.
 */
using UnityEngine;

public class ChangeLabelLanguage : MonoBehaviour {
    UILabel label;
    TextMesh label3D;
    public string SheetID;

    Languages lastLanguage;
    public bool disabled = false;
    public bool isThreeDText = false;

    void Awake() {
        label = GetComponent<UILabel>();
        Change();
    }

    public void Change() {
        Languages actualLanguage = SaveLoadLanguage.load();
        lastLanguage = actualLanguage;

        LanguageManager lang = new LanguageManager();
        if (isThreeDText) {
            label3D = GetComponent<TextMesh>();
            if (label3D != null) label3D.text = lang.UIGetRow(SheetID)._TEXT.ToString();
        } else {
            // With no SheetID, the GameObject's own name is used as the row key.
            if (string.IsNullOrEmpty(SheetID)){
                label.text = lang.UIGetRow(gameObject.name)._TEXT.ToString();
            } else {
                LanguageRow _lang = lang.UIGetRow(SheetID);
                if (_lang != null)
                    label.text = _lang._TEXT.ToString();
                else
                    Debug.LogError("lang.UIGetRow(" + SheetID + ") is null!");
            }
            lang = null;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
