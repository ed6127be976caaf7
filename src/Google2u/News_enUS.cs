namespace Google2u {
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class News_enUSRow : IGoogle2uRow {
  /// <summary>
  /// News    Column : News for data Row 
  /// </summary>
  public string _News;

  /// <summary>
  /// Constructor for a row used by News_enUS.csv data. Takes all row fields as
  /// args and does any parsing that was specified on the spreadsheet data.
  /// </summary>
  public News_enUSRow(string __ID, string __News) {
    // Trim runs on every headline, so a null value throws while the singleton is being built, and
    // any leading or trailing spaces from the sheet are dropped.
    _News = __News.Trim();
  }

  /// <summary>
  /// GetStringData, Length, and the [] operator are all used to give a uniform,
  /// Dictionary-like interface to rows. 
  /// </summary>

  /// <summary>
  /// Returns the number of columns in this row.
  /// </summary>
  public int Length {
    get {
      // There is a single News column, so the indexer accepts only 0.
      return 1;
    }
  }

  /// <summary>
  /// Returns the value of the [i]-th column in this row, as a string.
  /// </summary>
  public string this[int i] {
    get {
      return GetStringDataByIndex(i);
    }
  }

  /// <summary>
  /// Any index other than 0 returns an empty string rather than throwing.
  /// </summary>
  public string GetStringDataByIndex(int index) {
    string retVal = string.Empty;
    switch (index) {
      case 0:
        retVal = _News.ToString();
      break;
    }
    return retVal;
  }

  /// <summary>
  /// The column name match is case sensitive. Only "News" returns the headline; anything else
  /// returns an empty string.
  /// </summary>
  public string GetStringData(string colID) {
    string retVal = string.Empty;
    switch (colID) {
      case "News":
      retVal = _News.ToString();
      break;
    }
    return retVal;
  }

  /// <summary>
  /// Returns a string representation of the data in this row.
  /// Useful for debugging.
  /// </summary>
  public override string ToString() {
    string out_rowStr = string.Empty;
    out_rowStr += "{News : " + _News.ToString() + "} ";
    return out_rowStr;
  }
}

/// <summary>
/// News_enUS is the singleton database object for the News_enUS.csv
/// spreadsheet.
/// </summary>
public sealed class News_enUS : IGoogle2uDB {
  // A list of all row ids. This includes all ids that were used in the original
  // data, even if they are missing in this data set. This is useful for guessing
  // inverse keys chosen in a Reference Sheet column.
  public string[] rowNames = {
    "News_001", "News_002", "News_003", "News_004", "News_005", "News_006", "News_007", "News_008", "News_009", "News_010", "News_011", "News_012", "News_013", "News_014", "News_015", "News_016", "News_017", "News_018", "News_019", "News_020", "News_021", "News_022", "News_023"};

  // An enumeration of all ids. Useful for passing ids around and using them to
  // extract rows with invalid row checking.
  public enum rowIds {
    News_001
    , News_002
    , News_003
    , News_004
    , News_005
    , News_006
    , News_007
    , News_008
    , News_009
    , News_010
    , News_011
    , News_012
    , News_013
    , News_014
    , News_015
    , News_016
    , News_017
    , News_018
    , News_019
    , News_020
    , News_021
    , News_022
    , News_023
  }

  public List<News_enUSRow> Rows = new List<News_enUSRow>();

  // Thread safe singleton pattern
  // From http://msdn.microsoft.com/en-us/library/ff650316.aspx
  class NestedNews_enUS {
    /// <summary>
    /// The empty static constructor delays building the 23 rows until Instance is first read. The
    /// runtime guarantees this happens only once across threads.
    /// </summary>
    static NestedNews_enUS() {
    }
    internal static readonly News_enUS instance = new News_enUS();
  }

  private News_enUS() {
    // Each Add must stay in rowIds order, because lookups use the enum value as the list index.
    // News_001 is entry 0 and News_023 is entry 22, out of 23 rows. Embedded quotes in the text
    // are escaped with a backslash as C# string literals require.
    Rows.Add(new News_enUSRow("News_001", "Broccoli seller was found dead this morning in the middle of the street. Witnesses say he was dressed as a cat and holding a six feet cupcake over his head before he was run over by a truck."));
    Rows.Add(new News_enUSRow("News_002", "Yesterday an old man said he saw a rainbow colored flying saucer. Cops said he was actually on some heavy ass drugs."));
    Rows.Add(new News_enUSRow("News_003", "Still no additional information on the Irish Pub Walrus Invasion case, stay tuned for updates."));
    Rows.Add(new News_enUSRow("News_004", "Don't forget! Next week we'll be having the Intestine Knitting Official Championship! Go buy some intestines and get ready to grumble!"));
    Rows.Add(new News_enUSRow("News_005", "New pyramids found in the depths of the ocean. Pyramid specialists say it must've been built by an undiscovered ancient society. But it's probably just aliens."));
    Rows.Add(new News_enUSRow("News_006", "Father Maromba is starting a new Leg Skip Day awareness campaign. He says leg days shouldn't be skipped. He also added \"BIRL\". We're still trying to find out what he meant by that."));
    Rows.Add(new News_enUSRow("News_007", "Domestic robots go on strike and Goober evaluates whether turning off the switch is ethical or not."));
    Rows.Add(new News_enUSRow("News_008", "Deepsea fishermen claim to have found a new species of oyster, able to support 8.000.000 the pressure a human can."));
    Rows.Add(new News_enUSRow("News_009", "Participate on the fundraising of the new reality show \"Sassy Survivalist\", where the sassiest celebrities have to fight for their lives alone in the wilds!"));
    Rows.Add(new News_enUSRow("News_010", "BLITZ Co. is entering a new PROMOTION RAMPAGE! Seize this chance and buy your favorites WW2 products for half the price!"));
    Rows.Add(new News_enUSRow("News_011", "Old russian lady found God on a 2L vodka bottle. \"This is a message from the heavens\", she says, looking at the Jesus faced stain on the inside of the bottle."));
    Rows.Add(new News_enUSRow("News_012", "BFF participant, Lisa refuses to continue in the program until she has her car in the right pearl white."));
    Rows.Add(new News_enUSRow("News_013", "Stay tuned for the next season of EBAMA, Arctic Hunters! 32 cold-adapted monstrosities will fight for the crown inside an arena at -68 Cº!"));
    Rows.Add(new News_enUSRow("News_014", "Even wondered what FRUIT you are? Access http://quizsite.example to find out that and much more!"));
    Rows.Add(new News_enUSRow("News_015", "Do you need a Solutions for Technical Unfitness and Mechanical Prosthetics? STUMP!"));
    Rows.Add(new News_enUSRow("News_016", "LGBTQIAPKGFHWRKSNGYÇUPDRWTF supporters are organizing a protest never seen before, next sunday, in a march to secure their civil rights."));
    Rows.Add(new News_enUSRow("News_017", "\"Human race will be wiped out before next March\", claim specialists. Check this and much more on our website: http://www.newsportal.example"));
    Rows.Add(new News_enUSRow("News_018", "76 year old grandfather found out he is actually a Koala. \"I've been a Koala my whole life; I just hadn't realized that until now\", he claims, while eating bambu leaves."));
    Rows.Add(new News_enUSRow("News_019", "Veteran british soldier is organizing a mock war with Germany. \"We haven't fought since 1945; soldiers want to have fun too\", he says."));
    Rows.Add(new News_enUSRow("News_020", "The cases of illegal prostheses continue to appear. STUMP says not knowing how people are getting GUTS WEAPONS."));
    Rows.Add(new News_enUSRow("News_021", "Billionaire Justin Pipelake is DEAD BROKE after divorce with his A.I. wife, LOA-XXI. \"She had great lawyers\" he says, although it was him who actually hired and paid them."));
    Rows.Add(new News_enUSRow("News_022", "\"If you wanna be a villain number one, you have to chase a super hero on the run\", said Mr. Rotten on his last lecture about Villany."));
    Rows.Add(new News_enUSRow("News_023", "Child had a mental breakdown after parents refused to buy her a lifesize gerboa. \"Parents shouldn't refuse anything to their kids\", says specialists, \"Specially our products\"."));

  }

  /// <summary>
  /// Every caller shares this single object and its Rows list, so a change made to Rows by one
  /// caller is seen by all others.
  /// </summary>
  public static News_enUS Instance {
    get {
      return NestedNews_enUS.instance;
    }
  }

  /// <summary>
  /// GetGenRow returns a generic row given the rowID of it. Useful for iterating
  /// over all rows.
  /// </summary>
  public IGoogle2uRow GetGenRow(string in_RowString) {
    IGoogle2uRow out_Row = null;
    try {
      // A null or unknown name is caught as ArgumentException, logged, and answered with null, so
      // callers must check the result.
      out_Row = Rows[(int)(System.Enum.Parse(typeof(rowIds), in_RowString))];
    } catch (ArgumentException) {
      Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
    }
    return out_Row;
  }

  /// <summary>
  /// GetGenRow returns a generic row given the rowID of it. Useful for iterating
  /// over all rows.
  /// </summary>
  public IGoogle2uRow GetGenRow(rowIds in_RowID) {
    IGoogle2uRow out_Row = null;
    try {
      // The enum value is used as the list position, which relies on Rows keeping the rowIds
      // order.
      out_Row = Rows[(int)in_RowID];
    } catch (KeyNotFoundException e) {
      Debug.LogError(in_RowID + " not found: " + e.Message);
    }
    return out_Row;
  }

  /// <summary>
  /// GetRow returns a specific row given the rowID of it. 
  /// </summary>
  public News_enUSRow GetRow(rowIds in_RowID) {
    News_enUSRow out_Row = null;
    try {
      out_Row = Rows[(int)in_RowID];
    } catch (KeyNotFoundException e) {
      Debug.LogError(in_RowID + " not found: " + e.Message);
    }
    return out_Row;
  }

  /// <summary>
  /// GetRow returns a specific row given the rowID of it. 
  /// </summary>
  public News_enUSRow GetRow(string in_RowString) {
    News_enUSRow out_Row = null;
    try {
      out_Row = Rows[(int)(System.Enum.Parse(typeof(rowIds), in_RowString))];
    } catch (ArgumentException) {
      Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
    }
    return out_Row;
  }

}


} // namespace
