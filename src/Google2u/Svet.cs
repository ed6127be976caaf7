/*
 * Builds a fixed, in-memory table of forty rows, each a name plus one combo string, in a private
 * constructor run once for the lazily created Instance. The enum rowIds, the rowNames array and
 * the sequence of Rows.Add calls share one order, which lets an enum value serve as the list
 * index. String lookups parse into rowIds first. Both lookup kinds log with Debug.LogError and
 * return null when their caught exception fires.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	public sealed class Svet : IGoogle2uDB
	{
		/// <summary>
		/// Mirrors rowIds order; nothing in this class reads it, so it must be kept in step by
		/// hand.
		/// </summary>
		public string[] rowNames = { "stancemax_1","combo_1_1","combo_1_2","combo_1_3","combo_1_4","combo_1_5","stancemax_2","combo_2_1","stancemax_3","combo_3_1","stancemax_4","combo_4_1","stancemax_5","combo_5_1","stancemax_6","combo_6_1","stancemax_7","combo_7_1","stancemax_8","combo_8_1","stancemax_9","combo_9_1","stancemax_10","combo_10_1","stancemax_11","combo_11_1","stancemax_12","combo_12_1","stancemax_13","combo_13_1","stancemax_14","combo_14_1","stancemax_15","combo_15_1","stancemax_16","combo_16_1","combo_16_2","combo_16_3","combo_16_4","combo_16_5" };
		public List<SvetRow> Rows = new List<SvetRow>();

		/// <summary>
		/// Each member's underlying value is its Rows position: stancemax_1 is 0, combo_1_1 is 1
		/// and combo_16_5 is 39. Reordering members without reordering the Adds silently returns
		/// the wrong rows.
		/// </summary>
		public enum rowIds
		{
			stancemax_1,
combo_1_1,
combo_1_2,
combo_1_3,
combo_1_4,
combo_1_5,
stancemax_2,
combo_2_1,
stancemax_3,
combo_3_1,
stancemax_4,
combo_4_1,
stancemax_5,
combo_5_1,
stancemax_6,
combo_6_1,
stancemax_7,
combo_7_1,
stancemax_8,
combo_8_1,
stancemax_9,
combo_9_1,
stancemax_10,
combo_10_1,
stancemax_11,
combo_11_1,
stancemax_12,
combo_12_1,
stancemax_13,
combo_13_1,
stancemax_14,
combo_14_1,
stancemax_15,
combo_15_1,
stancemax_16,
combo_16_1,
combo_16_2,
combo_16_3,
combo_16_4,
combo_16_5
		}
		
		// Nested Singleton Class
		private class NestedSvet
		{
			/// <summary>
			/// Declaring a static constructor defers the instance field's initializer until
			/// NestedSvet is first touched, which happens only through Instance.
			/// </summary>
			static NestedSvet() { }
			
			internal static readonly Svet instance = new Svet();
		}
		
		public static Svet Instance
		{
			get
			{
				return NestedSvet.instance;
			}
		}
		
		/// <summary>
		/// stancemax_N rows hold how many rows follow before the next stancemax row: 5 after
		/// stancemax_1 and stancemax_16, and 1 after the others. Every other row stores input names
		/// joined by commas, such as combo_1_4 as "DPadDown,DPadLeft,ActionA,ActionA,ActionX".
		/// </summary>
		private Svet()
		{
			Rows.Add(new SvetRow("stancemax_1","5"));
			Rows.Add(new SvetRow("combo_1_1","ActionY,ActionY,ActionY"));
			Rows.Add(new SvetRow("combo_1_2","ActionX,ActionX,ActionY,ActionY,ActionB"));
			Rows.Add(new SvetRow("combo_1_3","ActionA,ActionA,ActionA,ActionY,DPadDown,DPadRight,ActionY"));
			Rows.Add(new SvetRow("combo_1_4","DPadDown,DPadLeft,ActionA,ActionA,ActionX"));
			Rows.Add(new SvetRow("combo_1_5","DPadDown,DPadLeft,ActionA,ActionY,LeftBumper"));
			Rows.Add(new SvetRow("stancemax_2","1"));
			Rows.Add(new SvetRow("combo_2_1","ActionB,ActionA,ActionA"));
			Rows.Add(new SvetRow("stancemax_3","1"));
			Rows.Add(new SvetRow("combo_3_1","ActionA,ActionY,ActionY"));
			Rows.Add(new SvetRow("stancemax_4","1"));
			Rows.Add(new SvetRow("combo_4_1","ActionB,ActionY,ActionY,ActionY,ActionY,ActionY,ActionY"));
			Rows.Add(new SvetRow("stancemax_5","1"));
			Rows.Add(new SvetRow("combo_5_1","ActionA,ActionA,ActionB,ActionB"));
			Rows.Add(new SvetRow("stancemax_6","1"));
			Rows.Add(new SvetRow("combo_6_1","ActionA,ActionA,ActionA,ActionB"));
			Rows.Add(new SvetRow("stancemax_7","1"));
			Rows.Add(new SvetRow("combo_7_1","ActionX,ActionX,ActionB,ActionB"));
			Rows.Add(new SvetRow("stancemax_8","1"));
			Rows.Add(new SvetRow("combo_8_1","ActionX,ActionX,ActionY,ActionB"));
			Rows.Add(new SvetRow("stancemax_9","1"));
			Rows.Add(new SvetRow("combo_9_1","ActionY,ActionY,ActionY,ActionB"));
			Rows.Add(new SvetRow("stancemax_10","1"));
			Rows.Add(new SvetRow("combo_10_1","ActionA,ActionA,ActionA,ActionB"));
			Rows.Add(new SvetRow("stancemax_11","1"));
			Rows.Add(new SvetRow("combo_11_1","ActionY,ActionY,ActionY,ActionB"));
			Rows.Add(new SvetRow("stancemax_12","1"));
			Rows.Add(new SvetRow("combo_12_1","ActionY,ActionY,ActionY,ActionY,ActionY,ActionY"));
			Rows.Add(new SvetRow("stancemax_13","1"));
			Rows.Add(new SvetRow("combo_13_1","ActionA,ActionA,ActionA,ActionB"));
			Rows.Add(new SvetRow("stancemax_14","1"));
			Rows.Add(new SvetRow("combo_14_1","ActionA,ActionA,ActionA,ActionB"));
			Rows.Add(new SvetRow("stancemax_15","1"));
			Rows.Add(new SvetRow("combo_15_1","ActionB,ActionB,ActionA"));
			Rows.Add(new SvetRow("stancemax_16","5"));
			Rows.Add(new SvetRow("combo_16_1","ActionX,ActionA,ActionY"));
			Rows.Add(new SvetRow("combo_16_2","ActionX,ActionB,ActionA"));
			Rows.Add(new SvetRow("combo_16_3","ActionB,ActionY,ActionB,ActionA"));
			Rows.Add(new SvetRow("combo_16_4","ActionA,ActionB,ActionY"));
			Rows.Add(new SvetRow("combo_16_5","ActionX,ActionY,ActionB,DPadDown,DPadRight,ActionB,LeftTrigger"));
		}
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				// A digit string such as "3" parses to index 3, combo_1_4. Names are
				// case-sensitive. An unknown name, a null string, or a number past 39 raises
				// ArgumentException or a subclass of it, which is logged, and null is returned.
				rowIds enumRow = (rowIds)(System.Enum.Parse(typeof(rowIds),in_RowString));
				genRow = Rows[(int)enumRow];
			}
			catch(System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return genRow;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return genRow;
		}
		/// <summary>
		/// Returns the concrete SvetRow for callers that need the COMBO field without casting from
		/// IGoogle2uRow.
		/// </summary>
		public SvetRow GetRow(rowIds in_RowID)
		{
			SvetRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return row;
		}
		
		public SvetRow GetRow(string in_RowString)
		{
			SvetRow row = null;
			try
			{
				rowIds enumRow = (rowIds)(System.Enum.Parse(typeof(rowIds),in_RowString));
				row = Rows[(int)enumRow];
			}
			catch(System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return row;
		}
	}
	
}
