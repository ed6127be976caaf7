using UnityEngine;

/// <summary>
/// Tweets are paired rows: "GC_nnn" holds the text and "AGC_nnn" its author, with the same padded
/// id.
/// </summary>
public class TweetsGenerator {
    string lastIdText = "001";
    LanguageManager lang = null;

    public string GetTweetTextByID(int id) {
        if (lang == null)
            lang = new LanguageManager();

        string idText;
        if (id < 10)
            idText = "00" + id;
        else if (id < 100)
            idText = "0" + id;
        else
            idText = string.Empty + id;

        string tempString = lang.TwitterGetRow("AGC_" + idText)._TEXT + " says: \"" + lang.TwitterGetRow("GC_" + idText)._TEXT + "\"";
        return tempString;
    }

    public string GetTweetTextRandom() {
        if (lang == null)
            lang = new LanguageManager();

        // Half the row count, since each tweet uses two rows. Random.Range with ints excludes the
        // upper bound, so it is passed one past the last id: e.g. 20 rows give ids 1 to 10.
        int rowsCount = Mathf.FloorToInt(lang.TwitterRows.Count / 2);
        int rng = Random.Range(1, rowsCount + 1);

        string rngText;
        if (rng < 10)
            rngText = "00" + rng;
        else if (rng < 100)
            rngText = "0" + rng;
        else
            rngText = string.Empty + rng;

        lastIdText = rngText;
        string tempString = lang.TwitterGetRow("GC_" + rngText)._TEXT;
        return tempString;
    }

    /// <summary>
    /// Returns the author of the tweet last picked by GetTweetTextRandom; before any pick it is
    /// "001".
    /// </summary>
    public string GetTweetAuthorLast() {
        if (lang == null)
            lang = new LanguageManager();

        string tempString = lang.TwitterGetRow("AGC_" + lastIdText)._TEXT;
        return tempString;
    }
}
