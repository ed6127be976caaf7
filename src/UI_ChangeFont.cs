/*
 * Swaps the two shared NGUI reference fonts to per-language font prefabs. ChangeFontReference
 * picks a pair of prefabs for the language and loads each by name from the Resources folder
 * NGUIFonts. It then sets their UIFont components as the replacements of ReferenceType1Font and
 * ReferenceType2Font, so labels using a reference font switch with it. Languages without a case,
 * Japanese included, use the default pair.
 */
using UnityEngine;

[System.Serializable]
public class UI_ChangeFont : ScriptableObject
{
    [Header("References")]
    public UIFont       ReferenceType1Font;
    public UIFont       ReferenceType2Font;

    [Header("Default")]
    [Space(5)]
    public GameObject   defaultT1Font;
    public GameObject   defaultT2Font;

    [Header("Russian")]
    [Space(5)]
    public GameObject   russianT1Font;
    public GameObject   russianT2Font;

    [Header("Chinese")]
    [Space(5)]
    public GameObject   chineseT1Font;
    public GameObject   chineseT2Font;

    [Header("Polish")]
    [Space(5)]
    public GameObject   polishT1Font;
    public GameObject   polishT2Font;

    [Header("Japonese")]
    [Space(5)]
    public GameObject   japoneseT1Font;
    public GameObject   japoneseT2Font;

    private GameObject  ReplacementT1Font;
    private GameObject  ReplacementT2Font;

    public void ChangeFontReference(Languages language)
    {
        switch(language)
        {
            case Languages.Portuguese:
                // Resources.Load with as GameObject yields null when no asset of that name exists
                // or the asset is not a GameObject.
                ReplacementT1Font = Resources.Load("NGUIFonts/" + defaultT1Font.name) as GameObject;
                ReplacementT2Font = Resources.Load("NGUIFonts/" + defaultT2Font.name) as GameObject;
                break;

            case Languages.English:
                ReplacementT1Font = Resources.Load("NGUIFonts/" + defaultT1Font.name) as GameObject;
                ReplacementT2Font = Resources.Load("NGUIFonts/" + defaultT2Font.name) as GameObject;
                break;

            case Languages.Spanish:
                ReplacementT1Font = Resources.Load("NGUIFonts/" + defaultT1Font.name) as GameObject;
                ReplacementT2Font = Resources.Load("NGUIFonts/" + defaultT2Font.name) as GameObject;
                break;

            case Languages.Russian:
                ReplacementT1Font = Resources.Load("NGUIFonts/" + russianT1Font.name) as GameObject;
                ReplacementT2Font = Resources.Load("NGUIFonts/" + russianT2Font.name) as GameObject;
                break;

            case Languages.Polish:
                ReplacementT1Font = Resources.Load("NGUIFonts/" + polishT1Font.name) as GameObject;
                ReplacementT2Font = Resources.Load("NGUIFonts/" + polishT2Font.name) as GameObject;
                break;

            case Languages.Chinese:
                ReplacementT1Font = Resources.Load("NGUIFonts/" + chineseT1Font.name) as GameObject;
                ReplacementT2Font = Resources.Load("NGUIFonts/" + chineseT2Font.name) as GameObject;
                break;

            default:
                ReplacementT1Font = Resources.Load("NGUIFonts/" + defaultT1Font.name) as GameObject;
                ReplacementT2Font = Resources.Load("NGUIFonts/" + defaultT2Font.name) as GameObject;
                break;                
        }

        // Unity's bool conversion tests the first prefab for existence, so the block runs when
        // either prefab loaded.
        if(ReplacementT1Font || ReplacementT2Font != null)
        {
            // Assigns only when the replacement differs; for example, switching from English to
            // Spanish leaves the default fonts untouched.
            if(!ReferenceType1Font.replacement.Equals(ReplacementT1Font.GetComponent<UIFont>()))
            {
                ReferenceType1Font.replacement = ReplacementT1Font.GetComponent<UIFont>();
            }
            if (!ReferenceType2Font.replacement.Equals(ReplacementT2Font.GetComponent<UIFont>()))
            {
                ReferenceType2Font.replacement = ReplacementT2Font.GetComponent<UIFont>();
            }
        }

    }

}
