namespace Google2u {
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class News_ptBRRow : IGoogle2uRow {
  /// <summary>
  /// News    Column : News for data Row 
  /// </summary>
  public string _News;

  /// <summary>
  /// Constructor for a row used by News_ptBR.csv data. Takes all row fields as
  /// args and does any parsing that was specified on the spreadsheet data.
  /// </summary>
  public News_ptBRRow(string __ID, string __News) {
    // Trim runs on every value, so a null headline throws during construction, and surrounding
    // whitespace is dropped.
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
  /// Only index 0 maps to the News column. Any other index returns an empty string.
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
  /// The column name match is case sensitive. Only "News" returns the headline.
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
} // namespace
