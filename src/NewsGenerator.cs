/*
 * Returns a random line from the current language's news sheet, steering away from ids it returned
 * recently. Ids are zero-padded to three digits, so 7 looks up News_007.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewsGenerator : MonoBehaviour {
    string lastIdText = "001";
    int choiceCounter = 0;
    int choiceCounterMax = Mathf.FloorToInt(Google2u.News_enUS.Instance.Rows.Count - 2);
    List<int> randomChoices = new List<int>();
    int safetyLimit = 50;
    int safetyLimitCounter = 0;
    LanguageManager lang = null;

    public string GetNewsTextRandom() {
        if (lang == null)
            lang = new LanguageManager();

        int rowsCount = Mathf.FloorToInt(lang.NewsRows.Count + 1);
        // Random.Range with ints excludes its upper bound, so passing the row count plus one gives
        // ids 1 to the row count; for example, 12 rows give 1 to 12.
        int rng = Random.Range(1, rowsCount);

        // Rerolls up to 50 times while the id is in the history, then accepts a repeat rather than
        // looping forever.
        while (randomChoices.Contains(rng)) {
            if (safetyLimitCounter < safetyLimit) {
                rng = Random.Range(1, rowsCount);
                safetyLimitCounter++;
            }
            else {
                break;
            }
        }

        safetyLimitCounter = 0;

        if (choiceCounter < choiceCounterMax) {
            choiceCounter++;
            randomChoices.Add(rng);
        }
        else {
            for (int i = 0; i < choiceCounterMax - 1; i++) {
                randomChoices[i] = randomChoices[i + 1];
            }
            randomChoices.Add(rng);
        }

        string rngText;
        if (rng < 10)
            rngText = "00" + rng;
        else if (rng < 100)
            rngText = "0" + rng;
        else
            rngText = string.Empty + rng;

        lastIdText = rngText;
        string tempString = lang.NewsGetRow("News_" + rngText)._TEXT;
        return tempString;
    }
}
