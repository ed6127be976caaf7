/*
 * Builds three parallel lookups for UI, Twitter and news text. Each is a string array of row names
 * from a generated sheet plus a list of LanguageRow wrappers in the same order, so name i labels
 * row i. The GetRow methods scan the names linearly and return the matching LanguageRow or null.
 * Callers such as ChangeLabelLanguage and the news and tweet generators build instances on demand,
 * and each construction wraps every sheet row anew.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the UI, Twitter and news sheets for the saved language when constructed; a new instance is
/// needed to see a language change.
/// </summary>
public class LanguageManager
{
    /// <summary>
    /// UIrows and UIRowNames must stay index-aligned; the constructor fills both from the same
    /// sheet instance.
    /// </summary>
    List<LanguageRow> UIrows = null;
    string[] UIRowNames = null;

    List<LanguageRow> Twitterrows = null;
    string[] TwitterRowNames = null;

    List<LanguageRow> Newsrows = null;
    string[] NewsRowNames = null;

    public LanguageManager()
    {
        // Each case fills the UI and Twitter pairs from one language's sheets. Any value no case
        // names falls to default, which loads the same English sheets as the English case.
        switch (SaveLoadLanguage.load())
        {
            case Languages.Portuguese:
                UIRowNames = Google2u.ptBR.Instance.rowNames;
                UIrows = new List<LanguageRow>();
                // Each sheet row is wrapped in a LanguageRow, whose constructor overload picks the
                // text column of that sheet's row type.
                for (int i = 0; i < Google2u.ptBR.Instance.Rows.Count; i++)
                {
                    UIrows.Add(new LanguageRow(Google2u.ptBR.Instance.Rows[i]));
                }

                TwitterRowNames = Google2u.Twitter_ptBR.Instance.rowNames;
                Twitterrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.Twitter_ptBR.Instance.Rows.Count; i++)
                {
                    Twitterrows.Add(new LanguageRow(Google2u.Twitter_ptBR.Instance.Rows[i]));
                }
                break;

            case Languages.English:
                UIRowNames = Google2u.enUS.Instance.rowNames;
                UIrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.enUS.Instance.Rows.Count; i++)
                {
                    UIrows.Add(new LanguageRow(Google2u.enUS.Instance.Rows[i]));
                }

                TwitterRowNames = Google2u.Twitter_enUS.Instance.rowNames;
                Twitterrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.Twitter_enUS.Instance.Rows.Count; i++)
                {
                    Twitterrows.Add(new LanguageRow(Google2u.Twitter_enUS.Instance.Rows[i]));
                }
                break;
            case Languages.Spanish:
                UIRowNames = Google2u.esLA.Instance.rowNames;
                UIrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.esLA.Instance.Rows.Count; i++)
                {
                    UIrows.Add(new LanguageRow(Google2u.esLA.Instance.Rows[i]));
                }

                TwitterRowNames = Google2u.Twitter_esLA.Instance.rowNames;
                Twitterrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.Twitter_esLA.Instance.Rows.Count; i++)
                {
                    Twitterrows.Add(new LanguageRow(Google2u.Twitter_esLA.Instance.Rows[i]));
                }
                break;
            case Languages.Russian:
                UIRowNames = Google2u.ruRU.Instance.rowNames;
                UIrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.ruRU.Instance.Rows.Count; i++)
                {
                    UIrows.Add(new LanguageRow(Google2u.ruRU.Instance.Rows[i]));
                }

                TwitterRowNames = Google2u.Twitter_ruRU.Instance.rowNames;
                Twitterrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.Twitter_ruRU.Instance.Rows.Count; i++)
                {
                    Twitterrows.Add(new LanguageRow(Google2u.Twitter_ruRU.Instance.Rows[i]));
                }
                break;
            // Polish has no sheets of its own, so it uses the default sheets.
            case Languages.Polish:
                goto default;
            case Languages.Chinese:
                // The Chinese sheets are spelled chCh for UI and Twitter_chCH for tweets; the
                // LanguageRow overloads use the same spellings.
                UIRowNames = Google2u.chCh.Instance.rowNames;
                UIrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.chCh.Instance.Rows.Count; i++)
                {
                    UIrows.Add(new LanguageRow(Google2u.chCh.Instance.Rows[i]));
                }

                TwitterRowNames = Google2u.Twitter_chCH.Instance.rowNames;
                Twitterrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.Twitter_chCH.Instance.Rows.Count; i++)
                {
                    Twitterrows.Add(new LanguageRow(Google2u.Twitter_chCH.Instance.Rows[i]));
                }
                break;
            default:
                UIRowNames = Google2u.enUS.Instance.rowNames;
                UIrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.enUS.Instance.Rows.Count; i++)
                {
                    UIrows.Add(new LanguageRow(Google2u.enUS.Instance.Rows[i]));
                }

                TwitterRowNames = Google2u.Twitter_enUS.Instance.rowNames;
                Twitterrows = new List<LanguageRow>();
                for (int i = 0; i < Google2u.Twitter_enUS.Instance.Rows.Count; i++)
                {
                    Twitterrows.Add(new LanguageRow(Google2u.Twitter_enUS.Instance.Rows[i]));
                }
                break;
        }

        // The news sheets are Portuguese and English only; the other languages read the English one.
        Newsrows = new List<LanguageRow>();
        if (SaveLoadLanguage.load() == Languages.Portuguese)
        {
            NewsRowNames = Google2u.News_ptBR.Instance.rowNames;
            foreach (Google2u.News_ptBRRow row in Google2u.News_ptBR.Instance.Rows) Newsrows.Add(new LanguageRow(row));
        }
        else
        {
            NewsRowNames = Google2u.News_enUS.Instance.rowNames;
            foreach (Google2u.News_enUSRow row in Google2u.News_enUS.Instance.Rows) Newsrows.Add(new LanguageRow(row));
        }
    }
    #region UILanguages

    /// <summary>
    /// The public properties differ from their backing fields only in letter case: UIrowNames
    /// returns UIRowNames and UIRows returns UIrows.
    /// </summary>
    public string[] UIrowNames
    {
        get
        {
            return UIRowNames;
        }
    }

    /// <summary>
    /// Returns the list itself, so a caller that changes it changes this instance's lookup.
    /// </summary>
    public List<LanguageRow> UIRows
    {
        get
        {
            return UIrows;
        }
    }

    /// <summary>
    /// Scans every name without stopping at the first match, so a repeated name returns its last
    /// row. For example, names A, B, A looked up with A give row 2. A name not found returns null,
    /// so callers must check before reading _TEXT.
    /// </summary>
    public LanguageRow UIGetRow(string rowString)
    {
        LanguageRow returnRow = null;
        try
        {
            for (int i = 0; i < UIrowNames.Length; i++)
            {
                if (UIrowNames[i] == rowString)
                {
                    returnRow = UIRows[i];
                }
            }
        }
        catch (ArgumentException)
        {
            Debug.LogError(rowString + " is not a member of the rowIds enumeration.");
        }

        return returnRow;
    }

    #endregion

    #region TweetLanguages

    public string[] TwitterrowNames
    {
        get
        {
            return TwitterRowNames;
        }
    }

    public List<LanguageRow> TwitterRows
    {
        get
        {
            return Twitterrows;
        }
    }

    /// <summary>
    /// Same linear scan as UIGetRow over the Twitter pair. Tweets use ids such as GC_001 for the
    /// text and AGC_001 for the author, so each tweet takes two rows.
    /// </summary>
    public LanguageRow TwitterGetRow(string rowString)
    {
        LanguageRow returnRow = null;
        try
        {
            for (int i = 0; i < TwitterrowNames.Length; i++)
            {
                if (TwitterrowNames[i] == rowString)
                {
                    returnRow = TwitterRows[i];
                }
            }
        }
        catch (ArgumentException)
        {
            Debug.LogError(rowString + " is not a member of the rowIds enumeration.");
        }

        return returnRow;
    }

    #endregion

    #region NewsLanguages

    public string[] NewsrowNames
    {
        get
        {
            return NewsRowNames;
        }
    }

    public List<LanguageRow> NewsRows
    {
        get
        {
            return Newsrows;
        }
    }

    /// <summary>
    /// Same scan over the news pair, which holds the English sheet for every language except
    /// Portuguese. NewsGenerator looks up ids such as News_001.
    /// </summary>
    public LanguageRow NewsGetRow(string rowString)
    {
        LanguageRow returnRow = null;
        try
        {
            for (int i = 0; i < NewsrowNames.Length; i++)
            {
                if (NewsrowNames[i] == rowString)
                {
                    returnRow = NewsRows[i];
                }
            }
        }
        catch (ArgumentException)
        {
            Debug.LogError(rowString + " is not a member of the rowIds enumeration.");
        }

        return returnRow;
    }

    #endregion
}
