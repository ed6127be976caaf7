/*
 * Builds a fixed table of forty rows in code, each holding one trimmed COMBO string, and shares it
 * through a single instance that is created when first needed. AnitaRow stores one row and returns
 * its column by position or by name. Anita fills Rows in its private constructor and finds rows
 * through the rowIds enum, whose numeric values are list positions. Callers go through
 * Anita.Instance, then GetRow or GetGenRow with an enum value or its name, so Rows, rowNames and
 * rowIds must keep the same order.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;

namespace Google2u
{
	[System.Serializable]
	public class AnitaRow: IGoogle2uRow
	{
		#region Members
		public string _COMBO;
		#endregion
		
		#region Constructors
		/// <summary>
		/// __ID is not stored, because a row's identity is only its position in Anita.Rows. __COMBO
		/// must be non-null, since Trim is called on it to strip surrounding whitespace.
		/// </summary>
		public AnitaRow( string __ID, string __COMBO )
		{
			_COMBO = __COMBO.Trim();
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Reports one column, so index 0 is the only position the indexer maps to data.
		/// </summary>
		public int Length { get { return (int)1; } }
		public string this [int i] { get { return GetStringDataByIndex(i); } }
		#endregion
		
		#region Accessors
		/// <summary>
		/// Any other index, including a negative one, falls through the switch and yields an empty
		/// string instead of throwing.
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
		/// Matching is exact and case-sensitive: "COMBO" returns the value, while "combo" or any
		/// other name gives an empty string.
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
		/// Uses a brace format with a trailing space; the first row prints as "{COMBO : 5} ".
		/// </summary>
		public override string ToString ()
		{
			string data = string.Empty;
			data = data + "{COMBO : " + _COMBO.ToString() + "} ";
			return data;
		}
		#endregion
	}
	
	public sealed class Anita: IGoogle2uDB
	{
		#region Instance
		/// <summary>
		/// The empty static constructor keeps the runtime from initializing instance early, so the
		/// table is built on the first read of Instance, and only once.
		/// </summary>
		private class NestedAnita {
			static NestedAnita () {
			}
			
			internal static readonly Anita instance = new Anita();
		}
		
		public static Anita Instance {
			get { return NestedAnita.instance; }
		}
		#endregion
		
		#region IG2UDB Properties
		/// <summary>
		/// Same order as Rows and rowIds; the lookups below parse names against rowIds and never
		/// read this array.
		/// </summary>
		public string[] rowNames = {"stancemax_1", "combo_1_1", "combo_1_2", "combo_1_3", "combo_1_4", "combo_1_5", "stancemax_2", "combo_2_1", "stancemax_3", "combo_3_1", "stancemax_4", "combo_4_1", "stancemax_5", "combo_5_1", "stancemax_6", "combo_6_1", "stancemax_7", "combo_7_1", "stancemax_8", "combo_8_1", "stancemax_9", "combo_9_1", "stancemax_10", "combo_10_1", "stancemax_11", "combo_11_1", "stancemax_12", "combo_12_1", "stancemax_13", "combo_13_1", "stancemax_14", "combo_14_1", "stancemax_15", "combo_15_1", "stancemax_16", "combo_16_1", "combo_16_2", "combo_16_3", "combo_16_4", "combo_16_5"};
		public List<AnitaRow> Rows = new List<AnitaRow>();
		#endregion
		
		#region Constructors
		/// <summary>
		/// Private so that Instance is the only way to reach the table. Each Add appends, so a
		/// row's index is its position here. In this data each stancemax_N value equals the count
		/// of combo_N_ rows after it: "5" precedes combo_1_1 through combo_1_5, and "1" precedes
		/// the single combo_2_1.
		/// </summary>
		private Anita()
		{
			Rows.Add( new AnitaRow("stancemax_1", "5") );
			Rows.Add( new AnitaRow("combo_1_1", "ActionA,ActionA,ActionA") );
			Rows.Add( new AnitaRow("combo_1_2", "ActionX,ActionY,ActionY") );
			Rows.Add( new AnitaRow("combo_1_3", "DPadDown,DPadRight,ActionB,DPadDown,DPadRight,ActionB") );
			Rows.Add( new AnitaRow("combo_1_4", "DPadDown,DPadLeft,ActionB,DPadRight,DPadRight,DPadDown,DPadRight,ActionY,DPadDown,DPadRight,ActionY") );
			Rows.Add( new AnitaRow("combo_1_5", "DPadDown,DPadLeft,ActionB,DPadDown,DPadRight,ActionB,LeftBumper") );
			Rows.Add( new AnitaRow("stancemax_2", "1") );
			Rows.Add( new AnitaRow("combo_2_1", "ActionA,ActionA,ActionA") );
			Rows.Add( new AnitaRow("stancemax_3", "1") );
			Rows.Add( new AnitaRow("combo_3_1", "ActionY,ActionY,ActionY") );
			Rows.Add( new AnitaRow("stancemax_4", "1") );
			Rows.Add( new AnitaRow("combo_4_1", "ActionB,ActionB,ActionA") );
			Rows.Add( new AnitaRow("stancemax_5", "1") );
			Rows.Add( new AnitaRow("combo_5_1", "ActionA,ActionA,ActionA") );
			Rows.Add( new AnitaRow("stancemax_6", "1") );
			Rows.Add( new AnitaRow("combo_6_1", "ActionA,ActionA,ActionA") );
			Rows.Add( new AnitaRow("stancemax_7", "1") );
			Rows.Add( new AnitaRow("combo_7_1", "ActionX,ActionX,ActionX") );
			Rows.Add( new AnitaRow("stancemax_8", "1") );
			Rows.Add( new AnitaRow("combo_8_1", "ActionA,ActionB,ActionA") );
			Rows.Add( new AnitaRow("stancemax_9", "1") );
			Rows.Add( new AnitaRow("combo_9_1", "ActionY,ActionB,ActionB") );
			Rows.Add( new AnitaRow("stancemax_10", "1") );
			Rows.Add( new AnitaRow("combo_10_1", "ActionB,ActionY,ActionY") );
			Rows.Add( new AnitaRow("stancemax_11", "1") );
			Rows.Add( new AnitaRow("combo_11_1", "ActionY,ActionY,ActionY") );
			Rows.Add( new AnitaRow("stancemax_12", "1") );
			Rows.Add( new AnitaRow("combo_12_1", "ActionA,ActionB,ActionA") );
			Rows.Add( new AnitaRow("stancemax_13", "1") );
			Rows.Add( new AnitaRow("combo_13_1", "ActionY,ActionB,ActionB") );
			Rows.Add( new AnitaRow("stancemax_14", "1") );
			Rows.Add( new AnitaRow("combo_14_1", "ActionA,ActionA,ActionA") );
			Rows.Add( new AnitaRow("stancemax_15", "1") );
			Rows.Add( new AnitaRow("combo_15_1", "ActionB,ActionB,ActionB") );
			Rows.Add( new AnitaRow("stancemax_16", "5") );
			Rows.Add( new AnitaRow("combo_16_1", "ActionY,ActionX,ActionY") );
			Rows.Add( new AnitaRow("combo_16_2", "ActionA,ActionB,ActionA") );
			Rows.Add( new AnitaRow("combo_16_3", "ActionB,ActionB,ActionA") );
			Rows.Add( new AnitaRow("combo_16_4", "ActionB,ActionY,ActionA,DPadDown,DPadRight,ActionA") );
			Rows.Add( new AnitaRow("combo_16_5", "ActionA,ActionB,ActionY,LeftBumper") );
		}
		#endregion
		
		#region Row Ids
		/// <summary>
		/// Values are used directly as indexes into Rows, so they must run from 0 to 39 in the
		/// constructor's order; combo_1_3 = 3 reads the fourth row added.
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
		/// Enum.Parse turns the name into a rowIds value, case-sensitively, and that value indexes
		/// Rows; "combo_2_1" parses to 7 and returns the eighth row. If Parse rejects the string it
		/// throws ArgumentException, which is logged, and the method returns null.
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
		/// Skips parsing and casts the enum straight to a list index.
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
		/// Same lookup as the enum overload of GetGenRow, but returns AnitaRow so callers can read
		/// _COMBO without a cast.
		/// </summary>
		public AnitaRow GetRow(rowIds in_RowID)
		{
			AnitaRow returnRow = null;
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
		/// Typed twin of the string overload of GetGenRow, with the same parse-then-index path and
		/// null on a rejected name.
		/// </summary>
		public AnitaRow GetRow(string in_RowString)
		{
			AnitaRow returnRow = null;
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
