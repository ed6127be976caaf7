/*
 * Maps between the Languages enum and the integer code stored through FlowControl. load falls back
 * to the device language when no "Language" key is stored, and both the device mapping and save
 * fold Polish into English.
 */
using UnityEngine;

public static class SaveLoadLanguage{
    public static void save(Languages selection)
	{
        
        // Codes are Portuguese 0, English 1, Spanish 2, Russian 3 and Chinese 5. Polish and any
        // unnamed value store 1, so they load back as English.
        switch (selection)
        {
            case Languages.Portuguese:
                FlowControl.instance.SetLanguageData(0);
                break;
            case Languages.English:
                FlowControl.instance.SetLanguageData(1);
                break;
            case Languages.Spanish:
                FlowControl.instance.SetLanguageData(2);
                break;
            case Languages.Russian:
                FlowControl.instance.SetLanguageData(3);
                break;
            case Languages.Polish:
                FlowControl.instance.SetLanguageData(1);
                break;
            case Languages.Chinese:
                FlowControl.instance.SetLanguageData(5);
                break;
            default:
                FlowControl.instance.SetLanguageData(1);
                break;
        }
    }

    public static Languages getSystemLanguage()
    {
        // Compares Unity's SystemLanguage name with each Languages name as text, so a match needs
        // both enums to spell the member the same. Any other device language gives English.
        string sysLang = Application.systemLanguage.ToString();

        if (sysLang.Equals(Languages.English.ToString()))
            return Languages.English;
        if (sysLang.Equals(Languages.Portuguese.ToString()))
            return Languages.Portuguese;
        if (sysLang.Equals(Languages.Spanish.ToString()))
            return Languages.Spanish;
        if (sysLang.Equals(Languages.Russian.ToString()))
            return Languages.Russian;
        if (sysLang.Equals(Languages.Polish.ToString()))
            return Languages.English;
        if (sysLang.Equals(Languages.Chinese.ToString()))
            return Languages.Chinese;

        return Languages.English;
    }

    public static Languages load()
    {
        // Checking the key first lets a player who never chose a language follow the device
        // setting.
        if (!FlowControl.instance.CheckLanguageDataKey("Language"))
            return getSystemLanguage();

        // An unknown stored code reads as English.
        switch (FlowControl.instance.GetLanguageData())
        {
            case 1:
                return Languages.English;
            case 0:
                return Languages.Portuguese;
            case 2:
                return Languages.Spanish;
            case 3:
                return Languages.Russian;
            case 4:
                return Languages.Polish;
            case 5:
                return Languages.Chinese;
            default:
                return Languages.English;
        }
    }
}
