namespace Google2u {
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MirandaRow : IGoogle2uRow {
  /// <summary>
  /// COMBO    Column : COMBO for data Row 
  /// </summary>
  public string _COMBO;

  /// <summary>
  /// Constructor for a row used by Miranda.csv data. Takes all row fields as
  /// args and does any parsing that was specified on the spreadsheet data.
  /// </summary>
  public MirandaRow(string __ID, string __COMBO) {
    // Trim runs on every value, so a null COMBO throws here while the singleton is being built.
    // Surrounding whitespace is removed, but text inside the string is stored as given.
    _COMBO = __COMBO.Trim();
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
      // There is one data column, so valid indexes for the indexer are 0 only.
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
  /// Any index other than 0, including negative values, returns an empty string rather than
  /// throwing.
  /// </summary>
  public string GetStringDataByIndex(int index) {
    string retVal = string.Empty;
    switch (index) {
      case 0:
        retVal = _COMBO.ToString();
      break;
    }
    return retVal;
  }

  /// <summary>
  /// The column name match is case sensitive. Only "COMBO" returns data; any other name returns an
  /// empty string.
  /// </summary>
  public string GetStringData(string colID) {
    string retVal = string.Empty;
    switch (colID) {
      case "COMBO":
      retVal = _COMBO.ToString();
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
    out_rowStr += "{COMBO : " + _COMBO.ToString() + "} ";
    return out_rowStr;
  }
}

/// <summary>
/// Miranda is the singleton database object for the Miranda.csv
/// spreadsheet.
/// </summary>
public sealed class Miranda : IGoogle2uDB {
  // A list of all row ids. This includes all ids that were used in the original
  // data, even if they are missing in this data set. This is useful for guessing
  // inverse keys chosen in a Reference Sheet column.
  public string[] rowNames = {
    "stancemax_1", "combo_1_1", "combo_1_2", "combo_1_3", "combo_1_4", "combo_1_5", "stancemax_2", "combo_2_1", "stancemax_3", "combo_3_1", "stancemax_4", "combo_4_1", "stancemax_5", "combo_5_1", "stancemax_6", "combo_6_1", "stancemax_7", "combo_7_1", "stancemax_8", "combo_8_1", "stancemax_9", "combo_9_1", "stancemax_10", "combo_10_1", "stancemax_11", "combo_11_1", "stancemax_12", "combo_12_1", "stancemax_13", "combo_13_1", "stancemax_14", "combo_14_1", "stancemax_15", "combo_15_1", "stancemax_16", "combo_16_1", "combo_16_2", "combo_16_3", "combo_16_4", "combo_16_5"};

  // An enumeration of all ids. Useful for passing ids around and using them to
  // extract rows with invalid row checking.
  public enum rowIds {
    stancemax_1
    , combo_1_1
    , combo_1_2
    , combo_1_3
    , combo_1_4
    , combo_1_5
    , stancemax_2
    , combo_2_1
    , stancemax_3
    , combo_3_1
    , stancemax_4
    , combo_4_1
    , stancemax_5
    , combo_5_1
    , stancemax_6
    , combo_6_1
    , stancemax_7
    , combo_7_1
    , stancemax_8
    , combo_8_1
    , stancemax_9
    , combo_9_1
    , stancemax_10
    , combo_10_1
    , stancemax_11
    , combo_11_1
    , stancemax_12
    , combo_12_1
    , stancemax_13
    , combo_13_1
    , stancemax_14
    , combo_14_1
    , stancemax_15
    , combo_15_1
    , stancemax_16
    , combo_16_1
    , combo_16_2
    , combo_16_3
    , combo_16_4
    , combo_16_5
  }

  public List<MirandaRow> Rows = new List<MirandaRow>();

  // Thread safe singleton pattern
  // From http://msdn.microsoft.com/en-us/library/ff650316.aspx
  class NestedMiranda {
    /// <summary>
    /// The empty static constructor keeps the instance from being created before its first use. The
    /// runtime runs type initialization only once, even when several threads reach Instance
    /// together.
    /// </summary>
    static NestedMiranda() {
    }
    internal static readonly Miranda instance = new Miranda();
  }

  private Miranda() {
    // Rows are looked up by casting a rowIds value to int, so each Add must stay in the same order
    // as the rowIds enumeration. For example, stancemax_16 is entry 34 and combo_16_5 is entry 39
    // of the 40 rows. Inserting, removing or reordering a line here shifts every later lookup.
    Rows.Add(new MirandaRow("stancemax_1", "5"));
    Rows.Add(new MirandaRow("combo_1_1", "ActionX,ActionX,ActionX,ActionX"));
    Rows.Add(new MirandaRow("combo_1_2", "ActionY,DPadDown,DPadRight,ActionY"));
    Rows.Add(new MirandaRow("combo_1_3", "ActionB,ActionB,ActionY,ActionY,ActionY,ActionA,ActionA"));
    Rows.Add(new MirandaRow("combo_1_4", "DPadDown,DPadLeft,ActionA,RightBumper"));
    Rows.Add(new MirandaRow("combo_1_5", "ActionB,ActionB,ActionB,DPadDown,DPadRight,ActionX,RightTrigger"));
    Rows.Add(new MirandaRow("stancemax_2", "1"));
    Rows.Add(new MirandaRow("combo_2_1", "ActionB,ActionA,ActionA"));
    Rows.Add(new MirandaRow("stancemax_3", "1"));
    Rows.Add(new MirandaRow("combo_3_1", "ActionB,ActionB,ActionB,ActionB"));
    Rows.Add(new MirandaRow("stancemax_4", "1"));
    Rows.Add(new MirandaRow("combo_4_1", "ActionY,ActionY,ActionY,ActionY"));
    Rows.Add(new MirandaRow("stancemax_5", "1"));
    Rows.Add(new MirandaRow("combo_5_1", "ActionB,ActionB,ActionB,ActionB"));
    Rows.Add(new MirandaRow("stancemax_6", "1"));
    Rows.Add(new MirandaRow("combo_6_1", "ActionB,ActionX,ActionX,ActionX,ActionX,ActionX"));
    Rows.Add(new MirandaRow("stancemax_7", "1"));
    Rows.Add(new MirandaRow("combo_7_1", "ActionB,ActionB,ActionB,ActionB"));
    Rows.Add(new MirandaRow("stancemax_8", "1"));
    Rows.Add(new MirandaRow("combo_8_1", "ActionA,ActionA,ActionB"));
    Rows.Add(new MirandaRow("stancemax_9", "1"));
    Rows.Add(new MirandaRow("combo_9_1", "ActionY,ActionY,ActionY"));
    Rows.Add(new MirandaRow("stancemax_10", "1"));
    Rows.Add(new MirandaRow("combo_10_1", "ActionY,ActionY,ActionY"));
    Rows.Add(new MirandaRow("stancemax_11", "1"));
    Rows.Add(new MirandaRow("combo_11_1", "ActionB,ActionB,ActionB"));
    Rows.Add(new MirandaRow("stancemax_12", "1"));
    Rows.Add(new MirandaRow("combo_12_1", "ActionY,ActionY,ActionY,ActionY"));
    Rows.Add(new MirandaRow("stancemax_13", "1"));
    Rows.Add(new MirandaRow("combo_13_1", "ActionY,ActionA,ActionA"));
    Rows.Add(new MirandaRow("stancemax_14", "1"));
    Rows.Add(new MirandaRow("combo_14_1", "ActionA,ActionY,ActionA"));
    Rows.Add(new MirandaRow("stancemax_15", "1"));
    Rows.Add(new MirandaRow("combo_15_1", "ActionB,ActionB,ActionB,ActionB"));
    Rows.Add(new MirandaRow("stancemax_16", "5"));
    Rows.Add(new MirandaRow("combo_16_1", "ActionX,ActionA,ActionA"));
    Rows.Add(new MirandaRow("combo_16_2", "ActionX,ActionY,ActionB"));
    Rows.Add(new MirandaRow("combo_16_3", "ActionY,ActionY,DPadDown,DPadRight,ActionB"));
    Rows.Add(new MirandaRow("combo_16_4", "ActionX,ActionY,DPadDown,DPadRight,ActionX"));
    Rows.Add(new MirandaRow("combo_16_5", "ActionX,ActionY,DPadDown,DPadRight,ActionY,DPadRight,DPadRight,LeftTrigger"));

  }

  /// <summary>
  /// The first call builds all rows. Every call after that returns the same object.
  /// </summary>
  public static Miranda Instance {
    get {
      return NestedMiranda.instance;
    }
  }

  /// <summary>
  /// GetGenRow returns a generic row given the rowID of it. Useful for iterating
  /// over all rows.
  /// </summary>
  public IGoogle2uRow GetGenRow(string in_RowString) {
    IGoogle2uRow out_Row = null;
    try {
      // A null or unknown name raises an ArgumentException (null raises a subclass of it), so the
      // error is logged and null is returned.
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
      // The enum value is used directly as the list position, which relies on Rows keeping the
      // rowIds order.
      out_Row = Rows[(int)in_RowID];
    } catch (KeyNotFoundException e) {
      Debug.LogError(in_RowID + " not found: " + e.Message);
    }
    return out_Row;
  }

  /// <summary>
  /// GetRow returns a specific row given the rowID of it. 
  /// </summary>
  public MirandaRow GetRow(rowIds in_RowID) {
    MirandaRow out_Row = null;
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
  public MirandaRow GetRow(string in_RowString) {
    MirandaRow out_Row = null;
    try {
      out_Row = Rows[(int)(System.Enum.Parse(typeof(rowIds), in_RowString))];
    } catch (ArgumentException) {
      Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
    }
    return out_Row;
  }

}


} // namespace
