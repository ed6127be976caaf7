/*
 * Builds a fixed, in-memory table of forty rows, each built from a name and one string, in a
 * private constructor reached only through the lazily created Instance. The rowIds enum, the
 * rowNames array and the order of Rows.Add calls list the same names in the same order, so a
 * name's enum value is also its index into Rows. Lookups take either a rowIds value or a string
 * parsed into rowIds. When their caught exception is thrown, they log with Debug.LogError and
 * return null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	public sealed class Shao : IGoogle2uDB
	{
		public string[] rowNames = { "stancemax_1","combo_1_1","combo_1_2","combo_1_3","comno_1_4","combo_1_5","stancemax_2","combo_2_1","stancemax_3","combo_3_1","stancemax_4","combo_4_1","stancemax_5","combo_5_1","stancemax_6","combo_6_1","stancemax_7","combo_7_1","stancemax_8","combo_8_1","stancemax_9","combo_9_1","stancemax_10","combo_10_1","stancemax_11","combo_11_1","stancemax_12","combo_12_1","stancemax_13","combo_13_1","stancemax_14","combo_14_1","stancemax_15","combo_15_1","stancemax_16","combo_16_1","combo_16_2","combo_16_3","combo_16_4","combo_16_5" };
		public List<ShaoRow> Rows = new List<ShaoRow>();

		/// <summary>
		/// Declaration order is the contract: each member's underlying value (stancemax_1 = 0,
		/// combo_1_1 = 1, up to combo_16_5 = 39) is used as the Rows index. A member inserted here
		/// without a matching Add at the same spot shifts every later lookup.
		/// </summary>
		public enum rowIds
		{
			stancemax_1,
combo_1_1,
combo_1_2,
combo_1_3,
comno_1_4,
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
		private class NestedShao
		{
			/// <summary>
			/// An explicit static constructor stops the runtime from running the field initializer
			/// early, so the table is built once, on the first read of Instance.
			/// </summary>
			static NestedShao() { }
			
			internal static readonly Shao instance = new Shao();
		}
		
		public static Shao Instance
		{
			get
			{
				return NestedShao.instance;
			}
		}
		
		/// <summary>
		/// Each stancemax_N row holds a count equal to the rows added after it before the next
		/// stancemax row: 5 for groups 1 and 16, and 1 elsewhere. The remaining rows hold
		/// comma-separated input names as one string.
		/// </summary>
		private Shao()
		{
			Rows.Add(new ShaoRow("stancemax_1","5"));
			Rows.Add(new ShaoRow("combo_1_1","ActionY,ActionY,ActionY"));
			Rows.Add(new ShaoRow("combo_1_2","ActionX,ActionA,ActionA,ActionB"));
			Rows.Add(new ShaoRow("combo_1_3","ActionX,ActionX,ActionX,DPadDown,DPadLeft,ActionX"));
			Rows.Add(new ShaoRow("comno_1_4","DPadDown,DPadRight,ActionY,ActionX,ActionX,ActionX,DPadDown,DPadRight,ActionX"));
			Rows.Add(new ShaoRow("combo_1_5","DPadDown,DPadRight,ActionY,ActionY,ActionY,DPadDown,DPadLeft,ActionY,RightBumper"));
			Rows.Add(new ShaoRow("stancemax_2","1"));
			Rows.Add(new ShaoRow("combo_2_1","ActionB,ActionA,ActionA"));
			Rows.Add(new ShaoRow("stancemax_3","1"));
			Rows.Add(new ShaoRow("combo_3_1","ActionA,ActionY,ActionY,ActionY"));
			Rows.Add(new ShaoRow("stancemax_4","1"));
			Rows.Add(new ShaoRow("combo_4_1","ActionB,ActionX,ActionX"));
			Rows.Add(new ShaoRow("stancemax_5","1"));
			Rows.Add(new ShaoRow("combo_5_1","ActionY,ActionB,ActionB"));
			Rows.Add(new ShaoRow("stancemax_6","1"));
			Rows.Add(new ShaoRow("combo_6_1","ActionA,ActionA,ActionA"));
			Rows.Add(new ShaoRow("stancemax_7","1"));
			Rows.Add(new ShaoRow("combo_7_1","ActionA,ActionB,ActionB"));
			Rows.Add(new ShaoRow("stancemax_8","1"));
			Rows.Add(new ShaoRow("combo_8_1","ActionB,ActionX,ActionX"));
			Rows.Add(new ShaoRow("stancemax_9","1"));
			Rows.Add(new ShaoRow("combo_9_1","ActionX,ActionY,ActionY,ActionY"));
			Rows.Add(new ShaoRow("stancemax_10","1"));
			Rows.Add(new ShaoRow("combo_10_1","ActionY,ActionY,ActionY"));
			Rows.Add(new ShaoRow("stancemax_11","1"));
			Rows.Add(new ShaoRow("combo_11_1","ActionX,ActionY,ActionY,ActionY"));
			Rows.Add(new ShaoRow("stancemax_12","1"));
			Rows.Add(new ShaoRow("combo_12_1","ActionX,ActionY,ActionY"));
			Rows.Add(new ShaoRow("stancemax_13","1"));
			Rows.Add(new ShaoRow("combo_13_1","ActionY,ActionB,ActionB"));
			Rows.Add(new ShaoRow("stancemax_14","1"));
			Rows.Add(new ShaoRow("combo_14_1","ActionB,ActionA,ActionA,ActionA"));
			Rows.Add(new ShaoRow("stancemax_15","1"));
			Rows.Add(new ShaoRow("combo_15_1","ActionA,ActionB,ActionB"));
			Rows.Add(new ShaoRow("stancemax_16","5"));
			Rows.Add(new ShaoRow("combo_16_1","ActionA,ActionX,ActionB"));
			Rows.Add(new ShaoRow("combo_16_2","DPadDown,DPadRight,ActionX,DPadDown,DPadRight,ActionA"));
			Rows.Add(new ShaoRow("combo_16_3","ActionX,ActionA,DPadDown,DPadRight,ActionB"));
			Rows.Add(new ShaoRow("combo_16_4","ActionX,ActionA,DPadDown,DPadRight,ActionA"));
			Rows.Add(new ShaoRow("combo_16_5","ActionB,DPadDown,DPadRight,ActionB,LeftTrigger"));
		}
		
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				// Enum.Parse matches names case-sensitively and also accepts digit strings, so "3"
				// yields index 3, the comno_1_4 row. An unknown name throws ArgumentException. A
				// null string throws ArgumentNullException, and a digit string past 39 makes the
				// indexer throw ArgumentOutOfRangeException. Both are subclasses, so each case is
				// logged and null is returned.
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
				// The enum is cast straight to a list position. Each declared member is in range
				// because the constructor adds exactly one row per member, in order.
				genRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			
			return genRow;
		}
		/// <summary>
		/// Same index lookup as GetGenRow(rowIds), but typed as ShaoRow so callers need no cast.
		/// </summary>
		public ShaoRow GetRow(rowIds in_RowID)
		{
			ShaoRow row = null;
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
		
		public ShaoRow GetRow(string in_RowString)
		{
			ShaoRow row = null;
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
