/*
 * Holds a forty-row table of trimmed COMBO strings that is written into code, with the same layout
 * and lookup path as the Anita table but different data. DBJudgeRow wraps one value and answers
 * reads by column position or column name. DBJudge appends every row in its private constructor
 * and exposes one shared instance through Instance. Lookups go through rowIds: a string is first
 * parsed to an enum value, and that value's number then indexes the Rows list directly. Any edit
 * to the data must keep Rows, rowIds and rowNames in the same order.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;

namespace Google2u
{
	[System.Serializable]
	public class DBJudgeRow: IGoogle2uRow
	{
		#region Members
		public string _COMBO;
		#endregion
		
		#region Constructors
		/// <summary>
		/// The ID argument is discarded, so only list position identifies the row. Passing null for
		/// __COMBO would throw at Trim.
		/// </summary>
		public DBJudgeRow( string __ID, string __COMBO )
		{
			_COMBO = __COMBO.Trim();
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// A fixed count of one column, matching the single case in GetStringDataByIndex.
		/// </summary>
		public int Length { get { return (int)1; } }
		public string this [int i] { get { return GetStringDataByIndex(i); } }
		#endregion
		
		#region Accessors
		/// <summary>
		/// Only 0 maps to _COMBO; every other index returns string.Empty.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string data = string.Empty;
			switch (index)
			{
				case 0:
					data = _COMBO.ToString();
					break;
			}
			return data;
		}
		/// <summary>
		/// The column key has no leading underscore and must match "COMBO" exactly; unknown keys
		/// give an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string data = string.Empty;
			switch (colID)
			{
				case "COMBO":
					data = _COMBO.ToString();
					break;
			}
			return data;
		}
		/// <summary>
		/// The second row renders as "{COMBO : ActionB,ActionB,ActionB,ActionB} ", with the
		/// trailing space kept.
		/// </summary>
		public override string ToString ()
		{
			string data = string.Empty;
			data = data + "{COMBO : " + _COMBO.ToString() + "} ";
			return data;
		}
		#endregion
	}
	
	public sealed class DBJudge: IGoogle2uDB
	{
		#region Instance
		/// <summary>
		/// Because the nested class declares a static constructor, its instance field is
		/// initialized on first access to NestedDBJudge, which happens through Instance, and a
		/// static readonly initializer runs once.
		/// </summary>
		private class NestedDBJudge {
			static NestedDBJudge () {
			}
			
			internal static readonly DBJudge instance = new DBJudge();
		}
		
		public static DBJudge Instance {
			get { return NestedDBJudge.instance; }
		}
		#endregion
		
		#region IG2UDB Properties
		/// <summary>
		/// A parallel list of names in Rows order, not read by the lookup methods in this class.
		/// </summary>
		public string[] rowNames = {"stancemax_1", "combo_1_1", "combo_1_2", "combo_1_3", "combo_1_4", "combo_1_5", "stancemax_2", "combo_2_1", "stancemax_3", "combo_3_1", "stancemax_4", "combo_4_1", "stancemax_5", "combo_5_1", "stancemax_6", "combo_6_1", "stancemax_7", "combo_7_1", "stancemax_8", "combo_8_1", "stancemax_9", "combo_9_1", "stancemax_10", "combo_10_1", "stancemax_11", "combo_11_1", "stancemax_12", "combo_12_1", "stancemax_13", "combo_13_1", "stancemax_14", "combo_14_1", "stancemax_15", "combo_15_1", "stancemax_16", "combo_16_1", "combo_16_2", "combo_16_3", "combo_16_4", "combo_16_5"};
		public List<DBJudgeRow> Rows = new List<DBJudgeRow>();
		#endregion
		
		#region Constructors
		/// <summary>
		/// Row order here defines the indexes that rowIds relies on. The stancemax_N values again
		/// give how many combo_N_ rows follow: "5" for groups 1 and 16 and "1" for groups 2 through
		/// 15. Adding or moving a row requires the same change in rowIds and rowNames.
		/// </summary>
		private DBJudge()
		{
			Rows.Add( new DBJudgeRow("stancemax_1", "5") );
			Rows.Add( new DBJudgeRow("combo_1_1", "ActionB,ActionB,ActionB,ActionB") );
			Rows.Add( new DBJudgeRow("combo_1_2", "ActionA,ActionA,ActionX") );
			Rows.Add( new DBJudgeRow("combo_1_3", "ActionB,ActionA,ActionA,ActionB,ActionB") );
			Rows.Add( new DBJudgeRow("combo_1_4", "DPadDown,DPadLeft,ActionX,DPadRight,DPadRight,DPadDown,DPadRight,ActionY") );
			Rows.Add( new DBJudgeRow("combo_1_5", "DPadDown,DPadLeft,ActionX,DPadRight,DPadRight,DPadDown,DPadLeft,ActionY,RightTrigger") );
			Rows.Add( new DBJudgeRow("stancemax_2", "1") );
			Rows.Add( new DBJudgeRow("combo_2_1", "ActionB,ActionA,ActionA,ActionA") );
			Rows.Add( new DBJudgeRow("stancemax_3", "1") );
			Rows.Add( new DBJudgeRow("combo_3_1", "ActionA,ActionY,ActionY") );
			Rows.Add( new DBJudgeRow("stancemax_4", "1") );
			Rows.Add( new DBJudgeRow("combo_4_1", "ActionB,ActionA,ActionB") );
			Rows.Add( new DBJudgeRow("stancemax_5", "1") );
			Rows.Add( new DBJudgeRow("combo_5_1", "ActionB,ActionB,ActionB,ActionB") );
			Rows.Add( new DBJudgeRow("stancemax_6", "1") );
			Rows.Add( new DBJudgeRow("combo_6_1", "ActionB,ActionA,ActionA,ActionA") );
			Rows.Add( new DBJudgeRow("stancemax_7", "1") );
			Rows.Add( new DBJudgeRow("combo_7_1", "ActionA,ActionB,ActionB,ActionB") );
			Rows.Add( new DBJudgeRow("stancemax_8", "1") );
			Rows.Add( new DBJudgeRow("combo_8_1", "ActionA,ActionB,ActionY") );
			Rows.Add( new DBJudgeRow("stancemax_9", "1") );
			Rows.Add( new DBJudgeRow("combo_9_1", "ActionX,ActionY,ActionY") );
			Rows.Add( new DBJudgeRow("stancemax_10", "1") );
			Rows.Add( new DBJudgeRow("combo_10_1", "ActionB,ActionA,ActionA,ActionA") );
			Rows.Add( new DBJudgeRow("stancemax_11", "1") );
			Rows.Add( new DBJudgeRow("combo_11_1", "ActionA,ActionB,ActionB,ActionB") );
			Rows.Add( new DBJudgeRow("stancemax_12", "1") );
			Rows.Add( new DBJudgeRow("combo_12_1", "ActionX,ActionA,ActionB") );
			Rows.Add( new DBJudgeRow("stancemax_13", "1") );
			Rows.Add( new DBJudgeRow("combo_13_1", "ActionX,ActionB,ActionB,ActionB") );
			Rows.Add( new DBJudgeRow("stancemax_14", "1") );
			Rows.Add( new DBJudgeRow("combo_14_1", "ActionB,ActionA,ActionA,ActionA") );
			Rows.Add( new DBJudgeRow("stancemax_15", "1") );
			Rows.Add( new DBJudgeRow("combo_15_1", "ActionB,ActionB,ActionB,ActionB") );
			Rows.Add( new DBJudgeRow("stancemax_16", "5") );
			Rows.Add( new DBJudgeRow("combo_16_1", "ActionY,ActionA,ActionB") );
			Rows.Add( new DBJudgeRow("combo_16_2", "ActionA,ActionX,ActionY") );
			Rows.Add( new DBJudgeRow("combo_16_3", "ActionA,ActionY,ActionB") );
			Rows.Add( new DBJudgeRow("combo_16_4", "ActionA,ActionY,ActionB,DPadDown,DPadRight,ActionB") );
			Rows.Add( new DBJudgeRow("combo_16_5", "ActionA,ActionB,ActionY,RightBumper") );
		}
		#endregion
		
		#region Row Ids
		/// <summary>
		/// Each number is a Rows index; combo_16_5 = 39 selects the last row added.
		/// </summary>
		public enum rowIds
		{
			stancemax_1 = 0,
			combo_1_1 = 1,
			combo_1_2 = 2,
			combo_1_3 = 3,
			combo_1_4 = 4,
			combo_1_5 = 5,
			stancemax_2 = 6,
			combo_2_1 = 7,
			stancemax_3 = 8,
			combo_3_1 = 9,
			stancemax_4 = 10,
			combo_4_1 = 11,
			stancemax_5 = 12,
			combo_5_1 = 13,
			stancemax_6 = 14,
			combo_6_1 = 15,
			stancemax_7 = 16,
			combo_7_1 = 17,
			stancemax_8 = 18,
			combo_8_1 = 19,
			stancemax_9 = 20,
			combo_9_1 = 21,
			stancemax_10 = 22,
			combo_10_1 = 23,
			stancemax_11 = 24,
			combo_11_1 = 25,
			stancemax_12 = 26,
			combo_12_1 = 27,
			stancemax_13 = 28,
			combo_13_1 = 29,
			stancemax_14 = 30,
			combo_14_1 = 31,
			stancemax_15 = 32,
			combo_15_1 = 33,
			stancemax_16 = 34,
			combo_16_1 = 35,
			combo_16_2 = 36,
			combo_16_3 = 37,
			combo_16_4 = 38,
			combo_16_5 = 39,
		}
		#endregion
		
		#region Row Accessors via Enum
		/// <summary>
		/// Parses the name against rowIds, then indexes Rows by the result; "stancemax_16" yields
		/// 34. When Parse throws ArgumentException the error is logged and null is returned.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow returnRow = null;
			try
			{
				returnRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException ex)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return returnRow;
		}
		
		/// <summary>
		/// Uses the enum's numeric value as the list index without parsing.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow returnRow = null;
			try
			{
				returnRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return returnRow;
		}
		
		/// <summary>
		/// Returns the concrete DBJudgeRow so its _COMBO field can be read directly.
		/// </summary>
		public DBJudgeRow GetRow(rowIds in_RowID)
		{
			DBJudgeRow returnRow = null;
			try
			{
				returnRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return returnRow;
		}
		
		/// <summary>
		/// Same parse-then-index path as the string GetGenRow, typed as DBJudgeRow, and null when
		/// the name is rejected.
		/// </summary>
		public DBJudgeRow GetRow(string in_RowString)
		{
			DBJudgeRow returnRow = null;
			try
			{
				returnRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException ex)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return returnRow;
		}
		#endregion
	}
}
